/*
 * Keeps two in-memory quote tables, one for an index list and one for a symbol list, and fills
 * them from a caller's DataTable. For each row it adds an updater keyed on the row's StrRIC to one
 * shared subscription request, which it sends through MdsRequests.Subscribe. Records passed to
 * UpdateWatch go to DoUpdate, which copies field values into every row whose StrRIC matches. A
 * System.Timers.Timer, whose interval FillData or SuscribeData sets in seconds, hands each table
 * that has rows to SaveFile. SaveFile writes the table to a file in the startup folder and copies
 * that file over IndexFilePath or SymbolFilePath. One shared instance comes from getInstance, and
 * FillData sends a DELETE for the previous request before it builds and sends a new one covering
 * both tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Trading
{
    /// <summary>
    /// Derives from MagicForm and passes itself to each CiRecord through SetDisplayForm. Its
    /// UpdateWatch override is the entry point that forwards records to DoUpdate.
    /// </summary>
    class SaveLTPToFile : MagicForm
    {
        // code for  making singleTon object

        private static SaveLTPToFile objLTP = null;

        /// <summary>
        /// Private, so the only instance comes from getInstance. Both tables get the same 29
        /// columns, and Columns.Add with just a name makes string columns, so numbers written by
        /// DoUpdate, such as Math.Abs results, are stored as text. The shared schema lets DoUpdate
        /// and SaveFile read either table with the same column names.
        /// </summary>
        private SaveLTPToFile()
        {
            DtIndexDetails = new DataTable();
            DtIndexDetails.Columns.Add("Exchange");
            DtIndexDetails.Columns.Add("Symbol");
            DtIndexDetails.Columns.Add("ScripCode");
            DtIndexDetails.Columns.Add("InstrumentType");
            DtIndexDetails.Columns.Add("ExpDate");
            DtIndexDetails.Columns.Add("StrikePrice");
            DtIndexDetails.Columns.Add("OptionType");
            DtIndexDetails.Columns.Add("Series");
            DtIndexDetails.Columns.Add("StrRIC");
            DtIndexDetails.Columns.Add("LTP");
            DtIndexDetails.Columns.Add("LTQ");
            DtIndexDetails.Columns.Add("ATP");
            DtIndexDetails.Columns.Add("CHANGE");
            DtIndexDetails.Columns.Add("BESTBUYQUANTITY");
            DtIndexDetails.Columns.Add("BESTBUYPRICE");
            DtIndexDetails.Columns.Add("BESTSELLQUANTITY");
            DtIndexDetails.Columns.Add("BESTSELLPRICE");
            DtIndexDetails.Columns.Add("LTT");
            DtIndexDetails.Columns.Add("TOTALQTYTRADED");
            DtIndexDetails.Columns.Add("OPENINTEREST");
            DtIndexDetails.Columns.Add("OPEN");
            DtIndexDetails.Columns.Add("HIGH");
            DtIndexDetails.Columns.Add("LOW");
            DtIndexDetails.Columns.Add("CLOSE");
            DtIndexDetails.Columns.Add("PQU");
            DtIndexDetails.Columns.Add("QL");
            DtIndexDetails.Columns.Add("LTV");
            DtIndexDetails.Columns.Add("UNDERLINING");
            DtIndexDetails.Columns.Add("UNDERLININGCONTRACT");

            DtSymbolDetails = new DataTable();
            DtSymbolDetails.Columns.Add("Exchange");
            DtSymbolDetails.Columns.Add("Symbol");
            DtSymbolDetails.Columns.Add("ScripCode");
            DtSymbolDetails.Columns.Add("InstrumentType");
            DtSymbolDetails.Columns.Add("ExpDate");
            DtSymbolDetails.Columns.Add("StrikePrice");
            DtSymbolDetails.Columns.Add("OptionType");
            DtSymbolDetails.Columns.Add("Series");
            DtSymbolDetails.Columns.Add("StrRIC");
            DtSymbolDetails.Columns.Add("LTP");
            DtSymbolDetails.Columns.Add("LTQ");
            DtSymbolDetails.Columns.Add("ATP");
            DtSymbolDetails.Columns.Add("CHANGE");
            DtSymbolDetails.Columns.Add("BESTBUYQUANTITY");
            DtSymbolDetails.Columns.Add("BESTBUYPRICE");
            DtSymbolDetails.Columns.Add("BESTSELLQUANTITY");
            DtSymbolDetails.Columns.Add("BESTSELLPRICE");
            DtSymbolDetails.Columns.Add("LTT");
            DtSymbolDetails.Columns.Add("TOTALQTYTRADED");
            DtSymbolDetails.Columns.Add("OPENINTEREST");
            DtSymbolDetails.Columns.Add("OPEN");
            DtSymbolDetails.Columns.Add("HIGH");
            DtSymbolDetails.Columns.Add("LOW");
            DtSymbolDetails.Columns.Add("CLOSE");
            DtSymbolDetails.Columns.Add("PQU");
            DtSymbolDetails.Columns.Add("QL");
            DtSymbolDetails.Columns.Add("LTV");
            DtSymbolDetails.Columns.Add("UNDERLINING");
            DtSymbolDetails.Columns.Add("UNDERLININGCONTRACT");

            // Field initializers run before the constructor body, so m_Timer already exists here.
            // The handler is attached once, and the timer only starts when FillData or
            // SuscribeData sets an interval.
            m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(m_Timer_Elapsed);
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so all callers share the tables, the timer and the subscription request.
        /// </summary>
        public static SaveLTPToFile getInstance()
        {
            if (objLTP == null)
            {
                objLTP = new Trading.SaveLTPToFile();
            }
            return objLTP;
        }

        #region "File Save Data.."


        /// <summary>
        /// Filled by FillData and updated by DoUpdate, while SaveFile reads them from the timer
        /// thread. Code that changes rows takes a lock on the table object itself.
        /// </summary>
        public DataTable DtIndexDetails; 
        public DataTable DtSymbolDetails; 

        /// <summary>
        /// Seconds between saves. FillData and SuscribeData multiply it by 1000 for the timer, so a
        /// Time of "5" gives 5000 ms.
        /// </summary>
        public int TimeInterval;
        /// <summary>
        /// Holds only the updater created last by FillData or SuscribeData; every updater is also
        /// kept inside SubscripReq.
        /// </summary>
        public RecordUpdater Rec_Updatr;

        /// <summary>
        /// AutoReset keeps its default, but the handler stops and restarts the timer itself around
        /// each save.
        /// </summary>
        private System.Timers.Timer m_Timer = new System.Timers.Timer();

        /// <summary>
        /// Targets of the copy step in SaveFile. FillData replaces one of them with its Path
        /// argument, chosen by b_Index.
        /// </summary>
        public string IndexFilePath = MdiTrading.AppPath + "\\IndexTicker.txt";
        public string SymbolFilePath = MdiTrading.AppPath + "\\SymbolTicker.txt";

        /// <summary>
        /// One request object is reused for every subscribe and unsubscribe. Unsubscribe flips its
        /// type to DELETE, FillData and suscribe set it back to ADD before sending, and only
        /// FillData clears its item list.
        /// </summary>
        FEAPI.SubscriptionRequest SubscripReq = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.ADD);

        /// <summary>
        /// Stopping first keeps a slow write from overlapping the next tick, and the empty catch
        /// makes sure Start is reached again whatever escapes. The row counts are read before each
        /// lock, and the two tables are locked one after the other, never both at once.
        /// </summary>
        private void m_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so each table is locked
            // while it is written, as DoUpdate and FillData lock it while changing it.
            m_Timer.Stop();
            try
            {
                if (DtSymbolDetails.Rows.Count > 0)
                {
                    lock (DtSymbolDetails)
                        SaveFile(DtSymbolDetails, SymbolFilePath, "\\SymbolTicker.txt");
                }
                if (DtIndexDetails.Rows.Count > 0)
                {
                    lock (DtIndexDetails)
                        SaveFile(DtIndexDetails, IndexFilePath, "\\IndexTicker.txt");
                }
            }
            catch
            {
            }
            m_Timer.Start();
        }

        /// <summary>
        /// Replaces one list and resubscribes. It sends DELETE for the current request and clears
        /// it, sets the interval and starts the timer, and sets the file path for the chosen list.
        /// It then rebuilds that table from DtTable, adds an updater per new row, re-adds updaters
        /// for every row of the other table and sends the request as ADD. DtTable must have every
        /// column read below, including QL, PQU, UNDERLINING and UNDERLININGCONTRACT. A missing
        /// column throws into the empty catch before the ADD is sent, after the DELETE already went
        /// out.
        /// </summary>
        public void FillData(DataTable DtTable, string Path, string Time, bool b_Index)
        {
            Unsubscribe();
            SubscripReq.Clear();

            string Exch = "";
            string Symbol = "";
            string Scripcode = "";
            string Inst = "";
            string Exp = "";
            string Strike = "";
            string OptType = "";
            string Serise = "";
            string Ric = "";

            // Convert.ToInt32 runs outside the try, so a non-numeric Time throws to the caller
            // after the DELETE has been sent. A value of 0 or less makes the Interval setter throw
            // ArgumentException.
            TimeInterval = Convert.ToInt32(Time);
            m_Timer.Interval = TimeInterval * 1000;
            m_Timer.Start();

            if (b_Index)
            {
                IndexFilePath = Path;
            }
            else
            {
                SymbolFilePath = Path;
            }
            // Clearing datatable
            if (DtTable.Rows.Count == 0)
            {
                // With an empty DtTable the chosen table is emptied and both loops below are
                // skipped, so the ADD request goes out with no items. The timer then skips the
                // empty table, and its file keeps its last contents.
                if (b_Index)
                { lock (DtIndexDetails) DtIndexDetails.Rows.Clear(); }
                else
                { lock (DtSymbolDetails) DtSymbolDetails.Rows.Clear(); }
            }
            try
            {
                if (DtTable.Rows.Count > 0)
                {
                    if (b_Index)
                    {
                        lock (DtIndexDetails) DtIndexDetails.Rows.Clear();
                    }
                    else
                    {
                        lock (DtSymbolDetails) DtSymbolDetails.Rows.Clear();
                    }

                    // Only the symbol table stores QL, PQU and the two underlying columns. Index
                    // rows leave them unset, and SaveFile prints those unset cells as empty text.
                    string UnderLining = "";
                    string UnderLiningContract = "";

                    for (int i = 0; i < DtTable.Rows.Count; i++)
                    {
                        Exch = DtTable.Rows[i]["Exchange"].ToString();
                        Symbol = DtTable.Rows[i]["Symbol"].ToString();
                        Scripcode = DtTable.Rows[i]["ScripCode"].ToString();
                        Inst = DtTable.Rows[i]["InstrumentType"].ToString();
                        Exp = DtTable.Rows[i]["ExpDate"].ToString();
                        Strike = DtTable.Rows[i]["StrikePrice"].ToString();
                        OptType = DtTable.Rows[i]["OptionType"].ToString();
                        Serise = DtTable.Rows[i]["Series"].ToString();
                        Ric = DtTable.Rows[i]["StrRIC"].ToString();

                        string strQL = DtTable.Rows[i]["QL"].ToString();
                        string strPQU = DtTable.Rows[i]["PQU"].ToString();
                        UnderLining = DtTable.Rows[i]["UNDERLINING"].ToString();
                        UnderLiningContract = DtTable.Rows[i]["UNDERLININGCONTRACT"].ToString();

                        //Create Request
                        CiRecord rec = new CiRecord();

                        if (b_Index)
                        {
                            DataRow dr = DtIndexDetails.NewRow();
                            dr["Exchange"] = Exch;
                            dr["Symbol"] = Symbol;
                            dr["ScripCode"] = Scripcode;
                            dr["InstrumentType"] = Inst;
                            dr["ExpDate"] = Exp;
                            dr["StrikePrice"] = Strike;
                            dr["OptionType"] = OptType;
                            dr["Series"] = Serise;
                            dr["StrRIC"] = Ric;
                            // Each row is added under its own lock, so a save on the timer thread
                            // sees a row either fully filled or not at all. Its price columns stay
                            // empty until DoUpdate gets data for its StrRIC.
                            lock (DtIndexDetails) DtIndexDetails.Rows.Add(dr);
                        }
                        else
                        {
                            DataRow dr = DtSymbolDetails.NewRow();
                            dr["Exchange"] = Exch;
                            dr["Symbol"] = Symbol;
                            dr["ScripCode"] = Scripcode;
                            dr["InstrumentType"] = Inst;
                            dr["ExpDate"] = Exp;
                            dr["StrikePrice"] = Strike;
                            dr["OptionType"] = OptType;
                            dr["Series"] = Serise;
                            dr["StrRIC"] = Ric;
                            dr["QL"] = strQL;
                            dr["PQU"] = strPQU;
                            dr["UNDERLINING"] = UnderLining;
                            dr["UNDERLININGCONTRACT"] = UnderLiningContract;
                            lock (DtSymbolDetails) DtSymbolDetails.Rows.Add(dr);
                        }


                        // Index rows load MdiTrading.IndexFid and symbol rows MdiTrading.WatchFid,
                        // so each list can ask for its own field set. DoUpdate reads more fids for
                        // symbol rows than for index rows.
                        if (b_Index)
                        {
                            rec.LoadFIDs(MdiTrading.IndexFid);
                        }
                        else
                        {
                            rec.LoadFIDs(MdiTrading.WatchFid);
                        }

                        rec.p_strName = Symbol;
                        rec.p_Exchange = Exch;
                        rec.p_strScripcode = Scripcode;
                        rec.p_instType = Inst;
                        rec.p_expDate = Exp;
                        rec.p_strikePrice = Strike;
                        rec.p_optType = OptType;
                        rec.p_strSeries = Serise;
                        rec.p_strSeries = Serise;
                        rec.p_RIC = Ric;

                        // Ties the record to this form. UpdateWatch below forwards whatever it
                        // receives to DoUpdate, which finds rows by p_RIC.
                        rec.SetDisplayForm(this);

                        // ListenSubject and RemoveSubject are both the RIC, the same key DoUpdate
                        // matches rows on. Each updater goes into SubscripReq, while the field
                        // keeps only the last one.
                        Rec_Updatr = new RecordUpdater();
                        Rec_Updatr.ListenSubject = rec.p_RIC;
                        Rec_Updatr.RemoveSubject = rec.p_RIC;
                        Rec_Updatr.SetDisplayRecord(ref rec);
                        SubscripReq.Add(Rec_Updatr);
                    }

                    // SubscripReq was cleared at the start, so the other list's current rows must
                    // be re-added here or they would drop out of the new subscription. These loops
                    // build records the same way but add nothing to any table.
                    if (b_Index)
                    {
                        for (int i = 0; i < DtSymbolDetails.Rows.Count; i++)
                        {
                            Exch = DtSymbolDetails.Rows[i]["Exchange"].ToString();
                            Symbol = DtSymbolDetails.Rows[i]["Symbol"].ToString();
                            Scripcode = DtSymbolDetails.Rows[i]["ScripCode"].ToString();
                            Inst = DtSymbolDetails.Rows[i]["InstrumentType"].ToString();
                            Exp = DtSymbolDetails.Rows[i]["ExpDate"].ToString();
                            Strike = DtSymbolDetails.Rows[i]["StrikePrice"].ToString();
                            OptType = DtSymbolDetails.Rows[i]["OptionType"].ToString();
                            Serise = DtSymbolDetails.Rows[i]["Series"].ToString();
                            Ric = DtSymbolDetails.Rows[i]["StrRIC"].ToString();

                            string strQL = DtSymbolDetails.Rows[i]["QL"].ToString();
                            string strPQU = DtSymbolDetails.Rows[i]["PQU"].ToString();

                            //Create Request
                            CiRecord rec = new CiRecord();
                            rec.LoadFIDs(MdiTrading.WatchFid);

                            rec.p_strName = Symbol;
                            rec.p_Exchange = Exch;
                            rec.p_strScripcode = Scripcode;
                            rec.p_instType = Inst;
                            rec.p_expDate = Exp;
                            rec.p_strikePrice = Strike;
                            rec.p_optType = OptType;
                            rec.p_strSeries = Serise;
                            rec.p_strSeries = Serise;
                            rec.p_RIC = Ric;

                            rec.SetDisplayForm(this);

                            RecordUpdater updater = new RecordUpdater();
                            updater.ListenSubject = rec.p_RIC;
                            updater.RemoveSubject = rec.p_RIC;
                            updater.SetDisplayRecord(ref rec);
                            SubscripReq.Add(updater);
                        }
                    }
                    else
                    {
                        // Mirror of the branch above for a symbol-list refresh: the existing index
                        // rows are resubscribed with IndexFid.
                        for (int i = 0; i < DtIndexDetails.Rows.Count; i++)
                        {
                            Exch = DtIndexDetails.Rows[i]["Exchange"].ToString();
                            Symbol = DtIndexDetails.Rows[i]["Symbol"].ToString();
                            Scripcode = DtIndexDetails.Rows[i]["ScripCode"].ToString();
                            Inst = DtIndexDetails.Rows[i]["InstrumentType"].ToString();
                            Exp = DtIndexDetails.Rows[i]["ExpDate"].ToString();
                            Strike = DtIndexDetails.Rows[i]["StrikePrice"].ToString();
                            OptType = DtIndexDetails.Rows[i]["OptionType"].ToString();
                            Serise = DtIndexDetails.Rows[i]["Series"].ToString();
                            Ric = DtIndexDetails.Rows[i]["StrRIC"].ToString();

                            string strQL = DtIndexDetails.Rows[i]["QL"].ToString();
                            string strPQU = DtIndexDetails.Rows[i]["PQU"].ToString();

                            //Create Request
                            CiRecord rec = new CiRecord();
                            rec.LoadFIDs(MdiTrading.IndexFid);

                            rec.p_strName = Symbol;
                            rec.p_Exchange = Exch;
                            rec.p_strScripcode = Scripcode;
                            rec.p_instType = Inst;
                            rec.p_expDate = Exp;
                            rec.p_strikePrice = Strike;
                            rec.p_optType = OptType;
                            rec.p_strSeries = Serise;
                            rec.p_strSeries = Serise;
                            rec.p_RIC = Ric;

                            rec.SetDisplayForm(this);

                            RecordUpdater updater = new RecordUpdater();
                            updater.ListenSubject = rec.p_RIC;
                            updater.RemoveSubject = rec.p_RIC;
                            updater.SetDisplayRecord(ref rec);
                            SubscripReq.Add(updater);
                        }
                    }
                }

                // The type is set back to ADD because Unsubscribe left it at DELETE.
                SubscripReq.RequestType = FEAPI.SubscriptionReqType.ADD;
                MdsRequests.Subscribe(SubscripReq);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Override of the MagicForm member; all work happens in DoUpdate.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            DoUpdate(rec);
        }

        /// <summary>
        /// Copies a record into every row, in either table, whose StrRIC equals rec.p_RIC, so a RIC
        /// present in both lists updates both. Each table is locked only while its own rows change.
        /// Any exception is swallowed, and rows keep whatever had been written to them before it.
        /// </summary>
        public void DoUpdate(CiRecord a_rec1)
        {
            CiRecord rec = a_rec1;
            try
            {
                ICollection<CiField> fids = rec.GetArrayList().Values;

                lock (DtIndexDetails)
                {
                    // Select builds a filter expression with the RIC in single quotes. Index rows
                    // get only LTP and CHANGE.
                    foreach (DataRow dr in DtIndexDetails.Select("StrRIC='" + rec.p_RIC + "'"))
                    {
                        dr["LTP"] = rec.GetFieldByFid(10).p_Data.ToString();
                        // Index CHANGE is stored as an absolute value plus a sign marker, and +=
                        // concatenates text onto the cell's string. Example: fid 11 holds "-2.35",
                        // so the value is 2.35, dblCh is -2.35 and the cell ends as "2.35 -". An
                        // empty fid 11 stays empty, TryParse leaves dblCh at 0 and the cell
                        // becomes " =". Non-numeric text becomes "0 =".
                        if (rec.GetFieldByFid(11).p_Data.ToString().Trim() != "")
                        {
                            decimal dbl = 0;
                            decimal.TryParse(rec.GetFieldByFid(11).p_Data.ToString().Trim(), out dbl);
                            dr["CHANGE"] = Math.Abs(dbl);
                        }
                        else
                        {
                            dr["CHANGE"] = rec.GetFieldByFid(11).p_Data.ToString();
                        }
                        decimal dblCh = 0;
                        decimal.TryParse(rec.GetFieldByFid(11).p_Data.ToString(), out dblCh);
                        if (dblCh > 0)
                        {
                            dr["CHANGE"] += " +";
                        }
                        else if (dblCh < 0)
                        {
                            dr["CHANGE"] += " -";
                        }
                        else
                        {
                            dr["CHANGE"] += " =";
                        }
                    }
                }

                lock (DtSymbolDetails)
                {
                    // Symbol rows take many fields and store CHANGE as received, with no sign
                    // marker. In SaveFile's TICKER layout their Sign is therefore 0, and the raw
                    // value, minus sign included, fills the change field.
                    foreach (DataRow dr in DtSymbolDetails.Select("StrRIC='" + rec.p_RIC + "'"))
                    {
                        dr["LTP"] = rec.GetFieldByFid(10).p_Data.ToString();
                        dr["CHANGE"] = rec.GetFieldByFid(11).p_Data.ToString();
                        dr["BESTBUYQUANTITY"] = rec.GetFieldByFid(6).p_Data.ToString();
                        dr["BESTBUYPRICE"] = rec.GetFieldByFid(7).p_Data.ToString();
                        dr["BESTSELLQUANTITY"] = rec.GetFieldByFid(8).p_Data.ToString();
                        dr["BESTSELLPRICE"] = rec.GetFieldByFid(9).p_Data.ToString();
                        dr["LTT"] = rec.GetFieldByFid(22).p_Data.ToString();
                        dr["TOTALQTYTRADED"] = rec.GetFieldByFid(17).p_Data.ToString();
                        dr["OPENINTEREST"] = rec.GetFieldByFid(28).p_Data.ToString();
                        dr["OPEN"] = rec.GetFieldByFid(15).p_Data.ToString();
                        dr["HIGH"] = rec.GetFieldByFid(13).p_Data.ToString();
                        dr["LOW"] = rec.GetFieldByFid(14).p_Data.ToString();
                        dr["CLOSE"] = rec.GetFieldByFid(21).p_Data.ToString();
                        dr["LTV"] = rec.GetFieldByFid(19).p_Data.ToString();
                        dr["LTQ"] = rec.GetFieldByFid(20).p_Data.ToString();
                        dr["ATP"] = rec.GetFieldByFid(18).p_Data.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends the current request as DELETE without clearing it, so the DELETE carries every
        /// updater added since FillData last cleared it. On a first call with nothing added yet it
        /// carries no items.
        /// </summary>
        private void Unsubscribe()
        {

            SubscripReq.RequestType = FEAPI.SubscriptionReqType.DELETE;
            MdsRequests.Subscribe(SubscripReq);
        }

        /// <summary>
        /// Writes one table in the layout chosen by MdiTrading.COMPANY: IXTETRA writes every column
        /// joined by separator, TICKER writes a tickercallback('...') script line, and any other
        /// value writes Exchange, symbol and LTP(CHANGE) per line. Tables with no rows leave the
        /// existing file unchanged.
        /// </summary>
        public void SaveFile(DataTable DtTable, string Path, string TempFilename)
        {
            // The outer try covers creating the StreamWriter. The inner one covers building,
            // writing and copying, and closes the writer if any of those steps fails.
            try
            {
                System.IO.StreamWriter sw = null;
                string Data = "";
                string sym = "";
                double dblStrike = 0;
                if (DtTable.Rows.Count > 0)
                {
                    // Text goes first to the TempFilename file in the startup folder. That file is
                    // closed and only then copied over Path, so Path is deleted and replaced only
                    // after the whole text is written. A failure before the delete leaves the old
                    // file at Path as it was.
                    sw = new StreamWriter(System.Windows.Forms.Application.StartupPath + TempFilename);
                    try
                    {
                        Data = "";
                        if (MdiTrading.COMPANY == "TICKER")
                        {
                            // In TICKER layout the whole table becomes one call: rows are joined
                            // inside tickercallback('...'), and a LastUpdated assignment is
                            // appended after the loop.
                            Data = "tickercallback('";
                        }
                        foreach (DataRow dr in DtTable.Rows)
                        {
                            sym = "";
                            dblStrike = 0;
                            // Strike is parsed once per row because both the TICKER and default
                            // layouts add it to the name only when it is above 0. An empty or
                            // non-numeric strike parses to 0 and is left out.
                            double.TryParse(dr["StrikePrice"].ToString(), out dblStrike);

                            if (MdiTrading.COMPANY == "IXTETRA")
                            {
                                // Writes 23 fields in a fixed order from Symbol through
                                // UNDERLININGCONTRACT, joined by MdiTrading.separator and ended by
                                // MdiTrading.lineseparator. Exchange, ScripCode, Series,
                                // InstrumentType, StrRIC and CHANGE are not written.
                                Data += dr["Symbol"] + MdiTrading.separator + dr["ExpDate"] + MdiTrading.separator + ((dr["StrikePrice"] == string.Empty) || (dr["StrikePrice"] == "") ? 0 : dr["StrikePrice"]) + MdiTrading.separator + ((dr["OptionType"] == string.Empty) || (dr["OptionType"] == null) ? "XX" : dr["OptionType"]) + MdiTrading.separator + dr["BESTBUYQUANTITY"] + MdiTrading.separator + dr["BESTBUYPRICE"] + MdiTrading.separator + dr["BESTSELLQUANTITY"] + MdiTrading.separator + dr["BESTSELLPRICE"] + MdiTrading.separator + dr["LTP"] + MdiTrading.separator + dr["LTQ"] + MdiTrading.separator + dr["LTT"] + MdiTrading.separator + dr["ATP"] + MdiTrading.separator + dr["TOTALQTYTRADED"] + MdiTrading.separator + dr["OPENINTEREST"] + MdiTrading.separator + dr["OPEN"] + MdiTrading.separator + dr["HIGH"] + MdiTrading.separator + dr["LOW"] + MdiTrading.separator + dr["CLOSE"] + MdiTrading.separator + dr["LTV"] + MdiTrading.separator + dr["PQU"] + MdiTrading.separator + dr["QL"] + MdiTrading.separator + dr["UNDERLINING"] + MdiTrading.separator + dr["UNDERLININGCONTRACT"] + MdiTrading.lineseparator;
                            }
                            else
                            {
                                if (MdiTrading.COMPANY == "TICKER")
                                {
                                    // The name joins each non-empty part with "/": Symbol, Series,
                                    // InstrumentType, ExpDate, the strike if above 0, then
                                    // OptionType. Example: Symbol "ABC", Series "EQ", the rest
                                    // empty and strike 0 give "ABC/EQ". A strike of "1500.00" adds
                                    // "/1500", since the double prints without trailing zeros.
                                    if (!dr["Symbol"].ToString().Equals(""))
                                    {
                                        sym += dr["Symbol"].ToString();
                                    }
                                    if (!dr["Series"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["Series"].ToString();
                                    }
                                    if (!dr["InstrumentType"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["InstrumentType"].ToString();
                                    }
                                    if (!dr["ExpDate"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["ExpDate"].ToString();
                                    }
                                    if (dblStrike > 0)
                                    {
                                        sym += "/" + dblStrike;
                                    }
                                    if (!dr["OptionType"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["OptionType"].ToString();
                                    }
                                    // A row that throws here is skipped silently, so the other
                                    // rows are still written.
                                    try
                                    {
                                        string[] Split = dr["CHANGE"].ToString().Split(' ');
                                        int Sign = 0;
                                        // The guard needs at least two parts, so a value with no
                                        // sign marker keeps Sign at 0; Sign is read from the
                                        // second part.
                                        if (Split.Length > 1)
                                        {
                                            if (Split[1] == "+")
                                                Sign = 1;
                                            else if (Split[1] == "-")
                                                Sign = -1;
                                            else
                                                Sign = 0;
                                        }
                                        // Each row becomes name,LTP,change,sign followed by "|";
                                        // an empty LTP prints 0 and an empty change part prints
                                        // "0". Example: LTP "101.5" and CHANGE "2.35 +" give
                                        // "ABC/EQ,101.5,2.35,1|".
                                        Data += sym + "," + ((dr["LTP"] == null) || dr["LTP"].ToString() == "" ? 0 : dr["LTP"]) + "," + (Split[0] == "" ? "0" : Split[0]) + ',' + Sign + "|";

                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // Same name rule as the TICKER branch above.
                                    if (!dr["Symbol"].ToString().Equals(""))
                                    {
                                        sym += dr["Symbol"].ToString();
                                    }
                                    if (!dr["Series"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["Series"].ToString();
                                    }
                                    if (!dr["InstrumentType"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["InstrumentType"].ToString();
                                    }
                                    if (!dr["ExpDate"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["ExpDate"].ToString();
                                    }
                                    if (dblStrike > 0)
                                    {
                                        sym += "/" + dblStrike;
                                    }
                                    if (!dr["OptionType"].ToString().Equals(""))
                                    {
                                        sym += "/" + dr["OptionType"].ToString();
                                    }
                                    // Default layout: Exchange, name and LTP with CHANGE in
                                    // parentheses. An index row with LTP "101.5" and CHANGE "2.35
                                    // +" ends in "101.5(2.35 +)".
                                    Data += dr["Exchange"] + MdiTrading.separator + sym + MdiTrading.separator + dr["LTP"] + "(" + dr["CHANGE"] + ")" + MdiTrading.lineseparator;
                                }
                            }
                        }
                        if (MdiTrading.COMPANY == "TICKER")
                        {
                            // The closing quote and parenthesis are added even when every row was
                            // skipped. The timestamp comes from MdiTrading.m_ServerTime in
                            // yyyy/MM/dd HH:mm:ss form.
                            Data = Data + "');LastUpdated='" + MdiTrading.m_ServerTime.ToString("yyyy/MM/dd HH:mm:ss") + "';";
                        }
                        sw.Write(Data);

                        // The writer is closed before the copy, so the temporary file is complete
                        // and no longer held open by this writer.
                        sw.Close();
                        if (File.Exists(Path))
                        {
                            File.Delete(Path);
                        }
                        File.Copy(System.Windows.Forms.Application.StartupPath + TempFilename, Path);
                    }
                    catch (Exception ex)
                    {
                        // Logs write and copy failures, then closes the writer quietly so the
                        // temporary file is not left open.
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in saving to file SaveFile():" + ex.Message);
                        if (sw != null)
                        {
                            try
                            {
                                sw.Close();
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the writer for the temporary file cannot be created.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in saving to file SaveFile():" + ex.Message);
            }
        }

        /// <summary>
        /// Adds an updater for each row of DtTable to SubscripReq without clearing it, without
        /// sending it and without touching either table or file path. suscribe must be called
        /// afterwards to send the request. Every row loads MdiTrading.WatchFid whatever b_Index is.
        /// Rows are not added to either table, so DoUpdate stores values only for RICs that
        /// FillData also placed in a table.
        /// </summary>
        public void SuscribeData(DataTable DtTable, string Path, string Time, bool b_Index)
        {
            string Exch = "";
            string Symbol = "";
            string Scripcode = "";
            string Inst = "";
            string Exp = "";
            string Strike = "";
            string OptType = "";
            string Serise = "";
            string Ric = "";

            // Same interval handling as FillData: whole seconds, times 1000. A bad Time throws to
            // the caller, since it is outside the try.
            TimeInterval = Convert.ToInt32(Time);
            m_Timer.Interval = TimeInterval * 1000;
            m_Timer.Start();

            try
            {
                // A missing column throws on the first row that reads it. Updaters already added
                // for earlier rows stay in SubscripReq, and the error is logged.
                for (int i = 0; i < DtTable.Rows.Count; i++)
                {
                    Exch = DtTable.Rows[i]["Exchange"].ToString();
                    Symbol = DtTable.Rows[i]["Symbol"].ToString();
                    Scripcode = DtTable.Rows[i]["ScripCode"].ToString();
                    Inst = DtTable.Rows[i]["InstrumentType"].ToString();
                    Exp = DtTable.Rows[i]["ExpDate"].ToString();
                    Strike = DtTable.Rows[i]["StrikePrice"].ToString();
                    OptType = DtTable.Rows[i]["OptionType"].ToString();
                    Serise = DtTable.Rows[i]["Series"].ToString();
                    Ric = DtTable.Rows[i]["StrRIC"].ToString();

                    //Create Request
                    CiRecord rec = new CiRecord();
                    rec.LoadFIDs(MdiTrading.WatchFid);

                    rec.p_strName = Symbol;
                    rec.p_Exchange = Exch;
                    rec.p_strScripcode = Scripcode;
                    rec.p_instType = Inst;
                    rec.p_expDate = Exp;
                    rec.p_strikePrice = Strike;
                    rec.p_optType = OptType;
                    rec.p_strSeries = Serise;
                    rec.p_strSeries = Serise;
                    rec.p_RIC = Ric;

                    rec.SetDisplayForm(this);

                    Rec_Updatr = new RecordUpdater();
                    Rec_Updatr.ListenSubject = rec.p_RIC;
                    Rec_Updatr.RemoveSubject = rec.p_RIC;
                    Rec_Updatr.SetDisplayRecord(ref rec);
                    SubscripReq.Add(Rec_Updatr);
                }

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Suscribeing in SuscribeData():" + ex.Message);
            }
        }
        
        #endregion 

        /// <summary>
        /// Sends SubscripReq as ADD with whatever updaters it holds. It must follow SuscribeData
        /// for those rows to be sent, and it resets the type after an earlier Unsubscribe.
        /// </summary>
        public void suscribe()
        {
            SubscripReq.RequestType = FEAPI.SubscriptionReqType.ADD;
            MdsRequests.Subscribe(SubscripReq);
        }


    }
}
