/*
 * Keeps one shared portfolio table for the margin violation form and feeds it from delimited text
 * messages. ProcessRMsMessage queues each message, and a BackgroundWorker loop takes them off the
 * queue one at a time. Each message is parsed into a DataTable keyed on USERCODE and
 * RISKMANAGEMENT, its numeric columns are turned into doubles, and it is merged into dtPortfolio
 * while that table is locked. A second thread writes "Ready" to the form's status label every four
 * seconds. Both loops run while DisableListening is false, and getInstance restarts whichever one
 * has ended.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

using Logging;

namespace Trading
{
    /// <summary>
    /// Holds the live table, the lookup dictionaries and the two background loops. getInstance
    /// creates and hands out the single shared instance.
    /// </summary>
    public class Portfoliolist
    {
        /// <summary>
        /// Lets SetHeartBeatText call itself again on the thread that owns the status label.
        /// </summary>
        delegate void SetHeartBeatTextcallback(string text);

        #region Members

        #region static
        /// <summary>
        /// Created on the first getInstance call and reused by every later call.
        /// </summary>
        static Portfoliolist objPortfoliolist = null;
        /// <summary>
        /// Form whose lblStatus gets the heartbeat text. Each getInstance call replaces it, so the
        /// most recent caller's form is the one updated.
        /// </summary>
        public static MarginViolation objMargVioRpt = null;
        public static Logger pLogger = Logger.instance;
        #endregion

        /// <summary>
        /// Stays null until UpdateMainTableFromServer or SetOrderedTable assigns it. While it is
        /// null, incoming messages are parsed but not merged.
        /// </summary>
        public DataTable dtPortfolio;
        
        /// <summary>
        /// Maps "USERCODE:RISKMANAGEMENT" to a row position counted from 1. For example, the second
        /// row with user U1 and risk R gives "U1:R" mapped to 2.
        /// </summary>
        public Dictionary<string, int> dictnryPortfolio = new Dictionary<string, int>();
        /// <summary>
        /// Locked on itself whenever entries are added or it is cleared, because the worker thread
        /// and the form thread can both reach it.
        /// </summary>
        public Dictionary<string, int> dictnryMainTable = new Dictionary<string, int>();
        
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Filled by ProcessRMsMessage and emptied by the worker loop. Both sides lock on the queue
        /// object.
        /// </summary>
        Queue<string> RMSMessageQueue = new Queue<string>();


        #region MDI

        Thread resetreadyThread;


        public string CHECKSTRING ;
        /// <summary>
        /// Column names used when MdiTrading.RMSColumnOrder is empty. The trailing pipe leaves an
        /// empty last name after Split.
        /// </summary>
        public string defaultColoumns = "JOINEDDPAC|USERCODE|RISKMANAGEMENT|CLIENTTYPE|BOCLIENTTYPE|"
        + "SQUAREOFFENABLE|LEDGER|NLVPER|MTM|MTMVIOLATIONPER|"
        + "MARGINAVAILABLEPER|NETPANDL|DPPOSITION|RTDEBIT|RTPOSITION|"
        + "TOTALBOOKEDPANDL|MARGINUSED|BROKERAGEBOOKED|SPAN|EXPOSURE|"
        + "LOCATION|REGION|";

        /// <summary>
        /// Empty table with column names only, returned whenever no live table exists yet.
        /// </summary>
        private DataTable defaulTable;
        #endregion

        /// <summary>
        /// Both background loops check this flag at the top of each pass. Setting it to true makes
        /// them return.
        /// </summary>
        public bool DisableListening;

        #endregion

        #region Constructor
        /// <summary>
        /// Passing true builds only the default table and starts neither background loop.
        /// </summary>
        public Portfoliolist(bool disableListener)
        {

            // Built first so GetPortFolioMainTable can return a table even before any data
            // arrives.
            SetDefaultTable();
            this.EnableListener(!disableListener);

            this.DisableListening = disableListener;

            if (DisableListening == true) return;


            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            // Runs bw_DoWork on a thread-pool thread. That method stays inside the queue loop
            // until listening is disabled.
            bw.RunWorkerAsync();

            #region Reseter

            resetreadyThread = new Thread(new ThreadStart(resetready));
            resetreadyThread.Start();
            #endregion
        }

        public void resetready()
        {
            while (true)
            {
                // Once listening is disabled this thread ends. Turning listening back on through
                // getInstance starts a new one.
                if (DisableListening == true) return;
                try
                {
                    // Sleeps before each write, so the first heartbeat comes four seconds after
                    // the thread starts.
                    Thread.Sleep(4000);
                    SetHeartBeatText("Ready");
                }
                catch (Exception es)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "resetready:" + es.StackTrace.ToString());
                }
            }//end of while loop 
        }

        /// <summary>
        /// Cancellation is checked only once, on entry. After that, only DisableListening stops the
        /// loop.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            if (bw.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }
            ProcessRMsMessageFromQueue();
        }


        #region static instance for portfolio Margin Violation
        /// <summary>
        /// Always returns the single instance and re-enables listening on it. The form passed in
        /// becomes the target for heartbeat text.
        /// </summary>
        public static Portfoliolist getInstance(MarginViolation objMarg)
        {
            if (objPortfoliolist == null)
            {
                // There is only one instance. Later calls turn listening back on for the
                // existing one and restart its worker and heartbeat if they have ended.
                objPortfoliolist = new Portfoliolist(false);
            }
            else
            {
                objPortfoliolist.EnableListener(true);
                // IsBusy stays true while the old loop is still running. The worker is therefore
                // restarted only after ProcessRMsMessageFromQueue has returned.
                if (!objPortfoliolist.bw.IsBusy) objPortfoliolist.bw.RunWorkerAsync();
                if (objPortfoliolist.resetreadyThread == null || !objPortfoliolist.resetreadyThread.IsAlive)
                {
                    objPortfoliolist.resetreadyThread = new Thread(new ThreadStart(objPortfoliolist.resetready));
                    objPortfoliolist.resetreadyThread.Start();
                }
            }
            objMargVioRpt = objMarg;
                       
         
            return objPortfoliolist;
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Producer side of the queue. It only enqueues, and parsing and merging happen later on
        /// the worker thread.
        /// </summary>
        public void ProcessRMsMessage(string RMSmsg)
        {
            try
            {
                Monitor.Enter(RMSMessageQueue);
                RMSMessageQueue.Enqueue(RMSmsg);
                Monitor.Exit(RMSMessageQueue);
            }
            catch (Exception ep)
            {
                Monitor.Exit(RMSMessageQueue);
                pLogger.WriteLine(Logging.LogType.Error, "ProcessRMsMessage:" + ep.StackTrace.ToString());
            }
        }


        /// <summary>
        /// Text property can be modified in different threads
        /// </summary>
        /// <param name="text"></param>
        private void SetHeartBeatText(string text)
        {
            // Invoke is synchronous, so a background caller waits until the UI thread has set the
            // text.
            if (objMargVioRpt.lblStatus.InvokeRequired == true)
            {
                SetHeartBeatTextcallback d = new SetHeartBeatTextcallback(SetHeartBeatText);
                objMargVioRpt.lblStatus.Invoke(d, new object[] { text });
            }
            else
            {
                objMargVioRpt.lblStatus.Text = text;

            }
        }

        /// <summary>
        /// When the queue is empty the loop goes straight round again without waiting. Each message
        /// is handled completely before the next one is taken.
        /// </summary>
        public void ProcessRMsMessageFromQueue()
        {
            while (true)
            {
                // This runs on the BackgroundWorker thread for as long as listening is on.
                // Disabling it ends the worker until getInstance starts it again.
                if (DisableListening == true) return;
                try
                {
                    if (RMSMessageQueue.Count > 0)
                    {
                        // Stays null if Dequeue throws. StringttoDatatable then fails on Split and
                        // returns null, so nothing is merged for that pass.
                        string RMSmsgFrmQue = null;
                        try
                        {
                            Monitor.Enter(RMSMessageQueue);
                            RMSmsgFrmQue = RMSMessageQueue.Dequeue();
                            Monitor.Exit(RMSMessageQueue);
                        }
                        catch (Exception ep)
                        {
                            Monitor.Exit(RMSMessageQueue);
                            pLogger.WriteLine(Logging.LogType.Error, "ProcessRMsMessageFromQueue 1:" + ep.StackTrace.ToString());
                        }

                        MdiTrading.logTest("RMS - ProcessRMsMessage START");
                        DataTable dt = StringttoDatatable(RMSmsgFrmQue);
                        
                        MdiTrading.logTest("RMS - ROW Count" + (dt == null ? 0 : dt.Rows.Count).ToString());
                        
                        if (dt != null)
                        {

                            #region Merging Part to Portfolio 1

                            // The lock, the merge and the exit all use this local copy. That keeps
                            // them on one table even if UpdateMainTableFromServer swaps
                            // dtPortfolio in the meantime.
                            DataTable portfolio = dtPortfolio;
                            try
                            {
                                if (portfolio != null)
                                {

                                    Monitor.Enter(portfolio);
                                    // Merge matches incoming rows to existing ones by primary key
                                    // where the target has one and overwrites their values;
                                    // otherwise rows are appended. Columns the target lacks are
                                    // added to it.
                                    portfolio.Merge(dt);
                                    Monitor.Exit(portfolio);
                                }

                                // Written after every message that parses, even when no live table
                                // exists to merge into.
                                SetHeartBeatText("Ready...");
                            }
                            catch (Exception ep)
                            {
                                Monitor.Exit(portfolio);

                                MdiTrading.logTest("RMS - Error in merging data point 1\n" + ep.StackTrace.ToString());
                            }
                            #endregion

                            

                        }

                        MdiTrading.logTest("RMS - ProcessRMsMessage END");
                    }
                }
                catch (Exception ex1)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "ProcessRMsMessageFromQueue2:" + ex1.StackTrace.ToString());
                }
            }
        }//end of funcion: ProcessRMsMessageFromQueue()


        /// <summary>
        /// '~' separates records and '|' separates fields. The first record holds the column names,
        /// and a trailing pipe on any record is trimmed. For example,
        /// "USERCODE|RISKMANAGEMENT|MTM|~U1|R1|250|" gives three string columns and one row (U1,
        /// R1, "250"), and MTM then becomes the double 250. Any failure is logged and null is
        /// returned.
        /// </summary>
        public DataTable StringttoDatatable(string BatchData)
        {
            DataTable dt = new DataTable();

            try
            {
                int j;
                string[] Row = BatchData.Split('~');
                
                // First Clolumn names. Add remaining columns
                string FirstLine = Row[0].TrimEnd('|');
                for (j = 0; j < FirstLine.Split('|').Length; j++)
                {
                    dt.Columns.Add(new System.Data.DataColumn(FirstLine.Split('|')[j]));
                }

                // Remaining rows.
                for (j = 1; j < Row.Length; j++)
                {
                    string dtRow = Row[j].TrimEnd('|');
                    // A record with more fields than there are header columns throws, and the
                    // whole message then yields null.
                    dt.Rows.Add(dtRow.Split('|'));
                }

                // Setting this key throws when two rows share the same USERCODE and RISKMANAGEMENT
                // pair. The message is then dropped as null.
                dt.PrimaryKey = new DataColumn[2] { dt.Columns["USERCODE"],dt.Columns["RISKMANAGEMENT"] };

                return ChangeDataType(dt);
            }
            catch (Exception ep)
            {
                pLogger.WriteLine(Logging.LogType.Error, "StringttoDatatable Error :" + ep.Message);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the dictionary from the table's row order. A duplicate key throws part way
        /// through, leaving only the rows before it in the dictionary.
        /// </summary>
        public void UpdateDictionaryInitaly(DataTable lObjDT)
        {
            try
            {
                int i = 1;
                dictnryPortfolio.Clear();
                foreach (DataRow dr in lObjDT.Rows)
                {
                    dictnryPortfolio.Add(dr["USERCODE"].ToString() + ":" + dr["RISKMANAGEMENT"].ToString(), i );
                    i++;
                }
            }
            catch (Exception ep)
            {
                pLogger.WriteLine(Logging.LogType.Error, "UpdateDictionaryInitaly:" + ep.StackTrace.ToString());
            }
        }
        /// <summary>
        /// Stores the caller's dictionary object itself, so later changes made by either side are
        /// seen by both.
        /// </summary>
        public void UpdateDictionaryInitaly(Dictionary<string, int> dictnry)
        {
            try
            {
                dictnryPortfolio = dictnry;
            }
            catch (Exception ep)
            {
                pLogger.WriteLine(Logging.LogType.Error, "UpdateDictionaryInitaly:" + ep.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Adding a key that is already present throws. The error is logged and the existing entry
        /// is kept.
        /// </summary>
        public void UpdatedictnryMainTable(string keyname, int keyvalue)
        {
            try
            {
                Monitor.Enter(dictnryMainTable);

                dictnryMainTable.Add(keyname, keyvalue);
                Monitor.Exit(dictnryMainTable);
            }
            catch (Exception ep)
            {
                Monitor.Exit(dictnryMainTable);
                pLogger.WriteLine(Logging.LogType.Error, "UpdatedictnryMainTable:" + ep.StackTrace.ToString());
            }

        }
        #region for sorting the main table from server

        /// <summary>
        /// Falls back to the column-only default table when no live table has been set.
        /// </summary>
        public DataTable GetPortFolioMainTable()
        {
            if (this.dtPortfolio == null)
            {
                return this.GetDefaultTable();
                }
            
            return this.dtPortfolio;
            
        }

       
        /// <summary>
        /// Copies only the column names and types; no rows, keys or constraints are copied.
        /// </summary>
        public DataTable GetTable(DataTable dt)
        {
            DataColumnCollection CollectedCols = dt.Columns;

            DataTable Portfoliotable = new DataTable();


            foreach(DataColumn col in CollectedCols)
            {
                Portfoliotable.Columns.Add(col.ColumnName, col.DataType);
            }

            return Portfoliotable;
        }



        public void SetOrderedTable(DataTable OrdData)
        {
            this.dtPortfolio = GetOrderedTable(OrdData);
        }

        /// <summary>
        /// Moves each column named in RMSColumnOrder to that name's index in the list. Empty
        /// entries are skipped but still use up an index: "MTM||LEDGER" puts MTM at 0 and LEDGER at
        /// 2. A name the table does not have throws, and the table is returned with the moves made
        /// before that point.
        /// </summary>
        public DataTable GetOrderedTable(DataTable OrdData)
        {

            try
            {
                if (OrdData == null) return GetDefaultTable();

                if (string.IsNullOrEmpty(MdiTrading.RMSColumnOrder))
                {
                    return OrdData;
                }

                string[] ary = MdiTrading.RMSColumnOrder.Split('|');
                for (int i = 0; i < ary.Length; i++)
                {
                    if (!string.IsNullOrEmpty(ary[i]))
                    {
                        OrdData.Columns[ary[i]].SetOrdinal(i);
                    }
                }
                // Commits pending row changes, so every row is marked Unchanged afterwards.
                OrdData.AcceptChanges();
                return OrdData;
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "GetOrderedTable : " + ex.StackTrace.ToString());
                return OrdData;
            }
        }

        /// <summary>
        /// Adding an empty name gives the column an automatic name such as "Column1". The trailing
        /// pipe therefore produces one extra column.
        /// </summary>
        public void SetDefaultTable()
        {
            DataTable dt = new DataTable();
            dt.Clear();
            string colomnString = string.IsNullOrEmpty(MdiTrading.RMSColumnOrder) ? defaultColoumns : MdiTrading.RMSColumnOrder;
            foreach (string colName in colomnString.Split('|'))
            {
                dt.Columns.Add(colName);
            }
            dt.AcceptChanges();
            this.defaulTable = dt;
        }
        public DataTable GetDefaultTable()
        {
            return this.defaulTable;
        }


       
        #endregion

        #region
        /// <summary>
        /// A column's type can only change while its table holds no rows. The method therefore
        /// clones the schema, sets the listed columns to double, and imports the rows, which
        /// converts the text values. If any step throws, including a value that will not convert,
        /// the original string-typed table is returned.
        /// </summary>
        public DataTable ChangeDataType(DataTable dt)
        {
            // Cloned Table will have datatype of the data in Raw Table
            DataTable NewDataTable;

            try
            {
                if (dt.Columns.Contains("NLVPER") || dt.Columns.Contains("TOTMVPER") ||dt.Columns.Contains("LEDGER") ||
                    dt.Columns.Contains("MarginAvailablePer") || dt.Columns.Contains("MARGINUSED") || 
                    dt.Columns.Contains("NETPANDL") || dt.Columns.Contains("MTMVIOLATIONPER") || dt.Columns.Contains("BROKERAGEBOOKED") || dt.Columns.Contains("DPPOSITION") || dt.Columns.Contains("RTPOSITION") || dt.Columns.Contains("MTM") || dt.Columns.Contains("RTDEBIT") || dt.Columns.Contains("TOTALFUND")
                    || dt.Columns.Contains("DEPOSIT") || dt.Columns.Contains("ACTUALHOLDINGVAL") || dt.Columns.Contains("MARGINREQ")
                    || dt.Columns.Contains("ASSIGNMENTVALUE") || dt.Columns.Contains("FOMTM") || dt.Columns.Contains("NBFCLEDGER") || dt.Columns.Contains("NBFCHOLDINGVALUE"))
                {
                    NewDataTable = dt.Clone();
                    string[] strArr = { "NLVPER", "TOTMVPER", "LEDGER", 
                                        "MarginAvailablePer","MARGINUSED",
                                        "NETPANDL","MTMVIOLATIONPER","BROKERAGEBOOKED","DPPOSITION","RTPOSITION","MTM","RTDEBIT","TOTALFUND","DEPOSIT","ACTUALHOLDINGVAL","MARGINREQ","ASSIGNMENTVALUE","FOMTM" ,"NBFCLEDGER","NBFCHOLDINGVALUE"};
                    foreach (string strTmp in strArr)
                    {
                        if (dt.Columns.Contains(strTmp))
                        {
                            NewDataTable.Columns[strTmp].DataType = typeof(System.Double);
                        }
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        NewDataTable.ImportRow(dr);
                    }
                    
                    // Called on the source table; the returned copy keeps the row states that
                    // ImportRow gave it.
                    dt.AcceptChanges();
                    return NewDataTable;
                }
                else
                {
                    return dt;
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "ChangeDataType(); " + ex.StackTrace.ToString());
                return dt;
            }
        }
        #endregion


        /// <summary>
        /// Called from MarginViolation form to update the order at empty state when grid selection is different
        /// or the Po mainTable got deleted.
        /// </summary>
        /// <param name="OrdData"></param>
        public void UpdateMainTableFromServer(DataTable OrdData)
        {
            // A null input makes ChangeDataType log the error and return null. dtPortfolio then
            // becomes null, and merges are skipped until a table is set again.
            OrdData = this.ChangeDataType(OrdData);
            bool firstTime = (dtPortfolio == null);
            try
            {
                Monitor.Enter(dictnryMainTable);
                // The main-table dictionary is emptied every time, whatever table replaces the old
                // one.
                dictnryMainTable.Clear();
                Monitor.Exit(dictnryMainTable);
            }
            catch (Exception ex)
            {
                Monitor.Exit(dictnryMainTable);
                pLogger.WriteLine(Logging.LogType.Error, "dictnryMainTable.Clear(); " + ex.StackTrace.ToString());
                
            }
            try
            {
                if(!firstTime)
                {
                    Monitor.Enter(dtPortfolio);
                    // Clears the old table in place before replacing the reference. Any other code
                    // still holding the old table sees it empty rather than stale.
                    dtPortfolio.Clear();
                    Monitor.Exit(dtPortfolio);
                }
                dtPortfolio = OrdData;

            }
            catch (Exception ep)
            {
                Monitor.Exit(dtPortfolio);
                pLogger.WriteLine(Logging.LogType.Error, "Update Main Table From Server 2:" + ep.StackTrace.ToString());
            }
            
            
            
        }

        /// <summary>
        /// The constructor and getInstance both go through this method. Passing false makes the
        /// heartbeat thread and the queue loop return on their next pass.
        /// </summary>
        public void EnableListener(bool status)
        {
            DisableListening = !status;
        }

        #endregion

  
    }
}
