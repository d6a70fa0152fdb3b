using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Response;
using OnlineClientReports.DataBase;
using flipBoost.FBLogging;
using System.Threading;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Order.response;
using Trading;
using System.Collections.Generic;

namespace flipBoost.Cache
{
    public partial class OrderStatus
    {
        /// <summary>
        /// Static, so every OrderStatus instance shares one queue. Enqueue and Dequeue run under
        /// Monitor on the queue object. The head item stays in place until the worker has applied
        /// it, which keeps messages applied in arrival order.
        /// </summary>
        private static Queue<OMSDTO> orderstatusQueue = new Queue<OMSDTO>();
        /// <summary>
        /// Separate static queue for intelligent-order messages. It works like orderstatusQueue but
        /// is drained by its own worker, so a message stuck here does not hold up ordinary order
        /// updates.
        /// </summary>
        private static Queue<OMSDTO> intelordorderstatusQueue = new Queue<OMSDTO>();
        /// <summary>
        /// Worker for orderstatusQueue. Update replaces this reference with a new Thread whenever
        /// the current one is not alive, because a Thread object that has finished cannot be
        /// started again.
        /// </summary>
        private Thread OrderStatusProcessorThread;
        /// <summary>
        /// Worker for intelligent-order messages. UpdateIntelOrd manages it the same way Update
        /// manages OrderStatusProcessorThread.
        /// </summary>
        private Thread IntelOrdOrderStatusProcessorThread;

        /// <summary>
        /// The constructor only creates the two threads and does not start them. An unstarted
        /// thread reports IsAlive as false, so the first Update or UpdateIntelOrd call takes the
        /// branch that starts a fresh worker.
        /// </summary>
        public OrderStatus()
        {
            OrderStatusProcessorThread = new Thread(new ThreadStart(orderStatusQueueProcessor));
            IntelOrdOrderStatusProcessorThread = new Thread(new ThreadStart(IntelordorderStatusQueueProcessor));
        }


        /// <summary>
        /// Serial number of the last message that updateToLocalDatabase committed, whatever its OMS
        /// ID. messageSync resets it to 0 and passes it as the from-number to getOMSMessages, and
        /// the gap path in updateOrderStatus passes it the same way.
        /// </summary>
        internal long lngMessageSlNo;
        /// <summary>
        /// Every query and write in this class goes through this object. It has to be assigned
        /// before EnteringUserCode is set or any message is applied; otherwise those calls throw,
        /// and the exception is logged and reported as failure.
        /// </summary>
        internal OledbDatabse database;
        private string strUserCode;
        private OrderStatusDTO m_OrderStatusDTO;
        /// <summary>
        /// Setting the code stores it for later MessageSlNo writes and loads that user's last
        /// serial number for each OMS into m_MessageSlNoDictionary. Existing keys are overwritten
        /// and new ones are added. Keys for OMS IDs that have no row for this user are left
        /// unchanged. A database error is logged and leaves the dictionary as far as the loop got.
        /// </summary>
        public string EnteringUserCode
        {
            get
            {
                return strUserCode;
            }
            set
            {
                strUserCode = value;

                try
                {
                    int iCount = 0;
                    // One row per OMS ID is expected for the user. Any duplicate rows overwrite
                    // each other in the dictionary, and the last row read wins.
                    OleDbCommand oCmdSlNo = new OleDbCommand("Select OMSID,Slno From MessageSlNo Where UserCode=@UserCode");
                    // OLE DB binds parameters by position, not by name, so the lower-case
                    // "Usercode" here still fills the single @UserCode placeholder.
                    oCmdSlNo.Parameters.AddWithValue("@Usercode", value);
                    DataTable oSlNoTable = database.getDataTable(oCmdSlNo);
                    iCount = oSlNoTable.Rows.Count;

                    if (iCount > 0)
                    {
                        foreach (DataRow rowSlNo in oSlNoTable.Rows)
                        {
                            long lngOmsId = 0;
                            long lngSlNo = 0;
                            // TryParse leaves 0 when the text does not parse. An unreadable OMSID
                            // therefore fails the "> 0" test below and is skipped, while an
                            // unreadable Slno is stored as 0.
                            long.TryParse(rowSlNo["OMSID"].ToString(), out lngOmsId);
                            long.TryParse(rowSlNo["Slno"].ToString(), out lngSlNo);

                            // Rows whose OMS ID is 0 or negative are ignored, so key 0 never comes
                            // from this table load.
                            if (lngOmsId > 0)
                            {
                                if (m_MessageSlNoDictionary.ContainsKey(lngOmsId))
                                {
                                    m_MessageSlNoDictionary[lngOmsId] = lngSlNo;
                                }
                                else
                                {
                                    m_MessageSlNoDictionary.Add(lngOmsId, lngSlNo);
                                }
                            }
                        }
                    }
                }
                catch(Exception exp)
                {
                    Logger.WriteErrorLog(exp);
                }
            }
        } //currently it will not run for multi user
        /// <summary>
        /// Maps OMS ID to the last applied message serial number. The setter, updateOrderStatus,
        /// both messageSync overloads and updateToLocalDatabase all read or write it. It starts
        /// empty, and in that state every order-status message is applied without a sequence check.
        /// </summary>
        internal Dictionary<long, long> m_MessageSlNoDictionary = new Dictionary<long, long>();//Oms-id,slno


        // -----Enabling single OMS

        private string version = "";
        /// <summary>
        /// Stores the given text in the private version field and does nothing else.
        /// </summary>
        public void getOmsversion(string omsversion)
        {
            version = omsversion;

        }

        // -----Enabling single OMS

        public Boolean Update(OMSDTO orderStatus)
        {
            // Update only queues the message and wakes the worker; the database work happens later
            // on the worker thread. It returns true once the message is queued and false only if
            // queuing or thread handling throws, and that exception is logged.
            try
            {

                // The lock covers only the Enqueue so the worker can keep processing. The worker
                // takes the same lock for Dequeue.
                Monitor.Enter(orderstatusQueue);
                orderstatusQueue.Enqueue(orderStatus);
                Monitor.Exit(orderstatusQueue);

                // A live worker is either sleeping because the queue was empty or busy with an
                // item. Interrupt wakes a sleeping worker at once. If the worker is busy, the
                // interrupt is raised at its next blocking call, so the next Thread.Sleep ends
                // immediately and the loop checks the queue again.
                if (OrderStatusProcessorThread.IsAlive)
                {
                    OrderStatusProcessorThread.Interrupt();
                }
                else
                {
                    // Covers the first call, when the constructor's thread was never started, and
                    // any case where the old worker has ended. A new Thread is needed because a
                    // finished one cannot be restarted.
                    OrderStatusProcessorThread = new Thread(new ThreadStart(orderStatusQueueProcessor));
                    OrderStatusProcessorThread.Start();
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }
        /// <summary>
        /// Same queue-then-wake pattern as Update, but for intelligent-order messages. It returns
        /// true once the message is queued and false if an exception is logged.
        /// </summary>
        public Boolean UpdateIntelOrd(OMSDTO orderStatus)
        {
            try
            {

                Monitor.Enter(intelordorderstatusQueue);
                intelordorderstatusQueue.Enqueue(orderStatus);
                Monitor.Exit(intelordorderstatusQueue);

                // Same wake-or-restart choice as in Update, applied to the intelligent-order
                // worker.
                if (IntelOrdOrderStatusProcessorThread.IsAlive)
                {
                    IntelOrdOrderStatusProcessorThread.Interrupt();
                }
                else
                {
                    IntelOrdOrderStatusProcessorThread = new Thread(new ThreadStart(IntelordorderStatusQueueProcessor));
                    IntelOrdOrderStatusProcessorThread.Start();
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }
        /// <summary>
        /// Runs for the life of the thread and never returns. When the queue is empty it sleeps
        /// with Timeout.Infinite (-1) until UpdateIntelOrd interrupts it. The
        /// ThreadInterruptedException is swallowed so the loop simply starts over and reads the
        /// queue again.
        /// </summary>
        private void IntelordorderStatusQueueProcessor()
        {
            while (true)
            {
                try
                {
                    // An item enqueued between this check and the Sleep call is still processed,
                    // because the Interrupt that Update sends after enqueuing ends the sleep.
                    if (intelordorderstatusQueue.Count < 1)
                        Thread.Sleep(-1);

                    // Peek reads the head without removing it. If updateIntelOrderStatus returns
                    // false, the same item is tried again on the next pass of the loop, ahead of
                    // anything queued after it.
                    OMSDTO orderRequestReply = intelordorderstatusQueue.Peek();
                    // A null message cannot be applied, so the else branch removes it straight
                    // away instead of retrying it.
                    if (orderRequestReply != null)
                    {
                        // Only a true result removes the message. A false result, whether from a
                        // rejected write or a logged exception, leaves it at the head.
                        if (updateIntelOrderStatus(orderRequestReply))
                        {
                            Monitor.Enter(intelordorderstatusQueue);
                            intelordorderstatusQueue.Dequeue();
                            Monitor.Exit(intelordorderstatusQueue);
                        }
                    }
                    else
                    {
                        Monitor.Enter(intelordorderstatusQueue);
                        intelordorderstatusQueue.Dequeue();
                        Monitor.Exit(intelordorderstatusQueue);
                    }

                }
                catch (ThreadInterruptedException e) { }
                catch (Exception exp)
                {
                    Logger.WriteErrorLog(exp);
                }

            }
        }
        /// <summary>
        /// Worker for ordinary order messages. It has the same structure as
        /// IntelordorderStatusQueueProcessor: it sleeps when the queue is empty, is woken by
        /// Interrupt, peeks at the head, and dequeues only after updateOrderStatus succeeds. A
        /// failing message is therefore retried before any later one.
        /// </summary>
        private void orderStatusQueueProcessor()
        {
            while (true)
            {
                try
                {
                    if (orderstatusQueue.Count < 1)
                        Thread.Sleep(-1);

                    // The item stays queued while it is being applied, so Update calls during that
                    // time only add items behind it.
                    OMSDTO orderRequestReply = orderstatusQueue.Peek();
                    if (orderRequestReply != null)
                    {
                        if (updateOrderStatus(orderRequestReply))
                        {
                            Monitor.Enter(orderstatusQueue);
                            orderstatusQueue.Dequeue();
                            Monitor.Exit(orderstatusQueue);
                        }
                    }
                    else
                    {
                        // Null entries are discarded rather than passed to updateOrderStatus.
                        Monitor.Enter(orderstatusQueue);
                        orderstatusQueue.Dequeue();
                        Monitor.Exit(orderstatusQueue);
                    }

                }
                catch (ThreadInterruptedException e) { }
                catch (Exception exp)
                {
                    Logger.WriteErrorLog(exp);
                }

            }
        }
        /// <summary>
        /// Dispatches on the exact runtime type name. OrderStatusDTO goes to
        /// updateIntelOrdToLocalDatabase, ModifyOrderResponseDTO adds only an ORDLOG row, and
        /// CancelOrderResponseDTO updates leg 0 in INTELLIORD and adds an ORDLOG row. Any other
        /// type name falls through to return true and is dropped from the queue. Exceptions are
        /// logged and return false, which keeps the message queued.
        /// </summary>
        private bool updateIntelOrderStatus(OMSDTO OrderRequestReply)
        {
            try
            {

                // The comparison uses GetType().Name, so a subclass whose class name differs is
                // not matched by any branch.
                if (OrderRequestReply.GetType().Name.Equals("OrderStatusDTO"))
                {
                    OrderStatusDTO OrderStatus = (OrderStatusDTO)OrderRequestReply;

                    // A false result from the INTELLIORD write is passed up so the worker keeps
                    // the message at the head of the queue.
                    if (!updateIntelOrdToLocalDatabase(OrderStatus))
                    {
                        return false;
                    }
                }
                else if (OrderRequestReply.GetType().Name.Equals("ModifyOrderResponseDTO"))
                {
                    ModifyOrderResponseDTO OrderStatus = (ModifyOrderResponseDTO)OrderRequestReply;
                    List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
                    // A modify reply only adds a history row to ORDLOG. The INTELLIORD row itself
                    // changes when a later OrderStatusDTO for the order arrives.
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO ORDLOG(TRANSID,ORDERTYPE,QUANTITY,PRICE,PRICECONDITION,TRIGGERPRICE,DISCLOSEDQUANTITY,ENTERINGUSERCODE,LASTUPDATEDON) VALUES (@TRANSID,@ORDERTYPE,@QUANTITY,@PRICE,@PRICECONDITION,@TRIGGERPRICE,@DISCLOSEDQUANTITY,@ENTERINGUSERCODE,@LASTUPDATEDON)");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@ORDERTYPE", OrderTypeValue.MODIFY_ORDER);
                    cmd.Parameters.AddWithValue("@QUANTITY", OrderStatus.getQty());
                    // The price is rounded to four decimal places before storage; for example
                    // 101.123456 becomes 101.1235.
                    cmd.Parameters.AddWithValue("@PRICE", Math.Round(OrderStatus.getPrice(), 4));
                    cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                    cmd.Parameters.AddWithValue("@TRIGGERPRICE", OrderStatus.getTriggerPrice());
                    cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    // temp fix for venue server datetime difference using app server time
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                    sqlCommands.Add(cmd);

                    // The result of executeCommand decides whether the worker dequeues the
                    // message.
                    return database.executeCommand(sqlCommands);

                }
                else if (OrderRequestReply.GetType().Name.Equals("CancelOrderResponseDTO"))
                {
                    CancelOrderResponseDTO OrderStatus = (CancelOrderResponseDTO)OrderRequestReply;
                    List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
                    // The cancel reply changes only the row with LEGNO 0 for the TRANSID. Other
                    // legs of the same order are not touched here.
                    OleDbCommand cmd = new OleDbCommand("UPDATE INTELLIORD SET ORDERINGUSERCODE=@ORDERINGUSERCODE, ENTERINGUSERCODE=@ENTERINGUSERCODE,STATUS=@STATUS WHERE TRANSID=@TRANSID AND LEGNO= @LEGNO");                    
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderStatus.getOrderingUserCode());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@STATUS", OrderStatus.getOrderStatus());
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@LEGNO", 0);
                    sqlCommands.Add(cmd);

                    // The same list also carries a CANCEL_ORDER history row, so both statements go
                    // to a single executeCommand call and its result covers both.
                    cmd = new OleDbCommand("INSERT INTO ORDLOG(TRANSID,ORDERTYPE,ENTERINGUSERCODE,LASTUPDATEDON) VALUES (@TRANSID,@ORDERTYPE,@ENTERINGUSERCODE,@LASTUPDATEDON)");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@ORDERTYPE", OrderTypeValue.CANCEL_ORDER);
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));// temp fix for venue server datetime difference using app server time
                    sqlCommands.Add(cmd);

                    // True here lets the worker remove the cancel reply from the queue.
                    return database.executeCommand(sqlCommands);

                }

                // Reached after a successful OrderStatusDTO write and for unmatched types. Both
                // count as handled.
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// Same three-way dispatch as updateIntelOrderStatus, but against ORD. OrderStatusDTO
        /// messages first pass a per-OMS serial-number check. An older serial number is dropped,
        /// the next expected one is applied, and a gap makes the code fetch the missing messages
        /// before applying the current one.
        /// </summary>
        private bool updateOrderStatus(OMSDTO OrderRequestReply)
        {
            try
            {

                if (OrderRequestReply.GetType().Name.Equals("OrderStatusDTO"))
                {
                    OrderStatusDTO OrderStatus = (OrderStatusDTO)OrderRequestReply;

                    long lngOmsID = 0;
                    // A null or non-numeric OMS ID parses to 0. That only hits the sequence check
                    // if key 0 is in the dictionary, which updateToLocalDatabase can add when an
                    // OMS ID fails to parse.
                    long.TryParse(OrderStatus.getOmsID(), out lngOmsID);

                    // When the OMS ID is not in the dictionary, there is no serial number to
                    // compare with, so the message is applied directly and updateToLocalDatabase
                    // then records its serial number.
                    if (m_MessageSlNoDictionary.ContainsKey(lngOmsID))
                    {
                        // Example with a stored serial of 5: message 4 returns true and is
                        // dropped, message 6 falls into the expected-next branch, and message 9
                        // takes the gap branch. A repeat of message 5 also reaches the gap branch,
                        // because 5 is neither below 5 nor equal to 6.
                        if (OrderStatus.getMsgSerialNo() < m_MessageSlNoDictionary[lngOmsID])
                        {
                            // A message older than the last applied serial number is ignored,
                            // applying it out of sequence could leave the order state corrupt.
                            return true;
                        }
                        else if (OrderStatus.getMsgSerialNo().Equals(m_MessageSlNoDictionary[lngOmsID] + 1))
                        {
                            // perfect case. just update
                        }
                        else // msg SlNo > lastSLNo +1
                        {
                            // Messages are missing in between (e.g. "1" and "3" arrived but "2" did not).
                            // Fetch the missing messages from the server and apply them before the current one.
                            string strOmsIDAndLastSlNoString = ""; //Oms-id : last sl no - current sl no | string to be passed to function getmessages
                            // Builds one "omsid:last-current|" entry for each known OMS. Only the
                            // OMS of this message gets its current serial number; the others get
                            // 0. Example: dictionary {1:5, 2:7} and a message for OMS 1 with
                            // serial 9 gives "1:5-9|2:7-0|".
                            foreach (long lngOmsIDForSlNoWait in m_MessageSlNoDictionary.Keys)
                            {
                                string strCurrentSlNoForMessageSync = "0";
                                if (lngOmsIDForSlNoWait == lngOmsID)
                                    strCurrentSlNoForMessageSync = OrderStatus.getMsgSerialNo().ToString();

                                strOmsIDAndLastSlNoString = strOmsIDAndLastSlNoString + lngOmsIDForSlNoWait.ToString() + ":" + m_MessageSlNoDictionary[lngOmsIDForSlNoWait].ToString() + "-" + strCurrentSlNoForMessageSync + "|";
                            }

                            Logger.WriteLog("Message sync starts in Update  .... Sl. No- " + strOmsIDAndLastSlNoString.ToString());

                            // The base getOMSMessages throws, so unless a subclass overrides it,
                            // the outer catch logs the exception and returns false, and the
                            // message stays queued. A null result skips the replay and the current
                            // message is applied on its own.
                            OMSDTO[] OrderStatusNew = getOMSMessages(lngMessageSlNo, OrderStatus.getMsgSerialNo(), strOmsIDAndLastSlNoString);
                            if (OrderStatusNew != null)
                            {
                                foreach (OMSDTO OStatus in OrderStatusNew)
                                {
                                    // Each fetched message is cast to OrderStatusDTO, and the loop
                                    // stops at the first failure. Messages written before the
                                    // failure have already advanced the dictionary, so the retry
                                    // of the current message asks for a smaller range.
                                    if (!updateToLocalDatabase((OrderStatusDTO)OStatus))
                                        return false;
                                }
                            }

                        }
                    }

                    // The current message is applied last, after any fetched ones, and its success
                    // decides whether it leaves the queue.
                    if (!updateToLocalDatabase(OrderStatus))
                        return false;
                }

                else if (OrderRequestReply.GetType().Name.Equals("ModifyOrderResponseDTO"))
                {
                    // A modify reply is logged to ORDLOG only; the ORD row is updated by the
                    // following order-status message.
                    ModifyOrderResponseDTO OrderStatus = (ModifyOrderResponseDTO)OrderRequestReply;

                    List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO ORDLOG(TRANSID,ORDERTYPE,QUANTITY,PRICE,PRICECONDITION,TRIGGERPRICE,DISCLOSEDQUANTITY,ENTERINGUSERCODE,LASTUPDATEDON) VALUES (@TRANSID,@ORDERTYPE,@QUANTITY,@PRICE,@PRICECONDITION,@TRIGGERPRICE,@DISCLOSEDQUANTITY,@ENTERINGUSERCODE,@LASTUPDATEDON)");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@ORDERTYPE", OrderTypeValue.MODIFY_ORDER);
                    cmd.Parameters.AddWithValue("@QUANTITY", OrderStatus.getQty());
                    // Price is rounded to four decimals, the same as in the intelligent-order
                    // path.
                    cmd.Parameters.AddWithValue("@PRICE", Math.Round(OrderStatus.getPrice(), 4));
                    cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                    cmd.Parameters.AddWithValue("@TRIGGERPRICE", OrderStatus.getTriggerPrice());
                    cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff")); // temp fix for venue server datetime difference using app server time
                    sqlCommands.Add(cmd);

                    // One-statement list; its result controls the dequeue.
                    return database.executeCommand(sqlCommands);

                }
                else if (OrderRequestReply.GetType().Name.Equals("CancelOrderResponseDTO"))
                {
                    CancelOrderResponseDTO OrderStatus = (CancelOrderResponseDTO)OrderRequestReply;

                    List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
                    // IIF keeps the stored ORDERID when the reply carries none, and replaces it
                    // otherwise. Only leg 0 of the TRANSID is updated.
                    OleDbCommand cmd = new OleDbCommand("UPDATE ORD SET ORDERID=IIF(@ORDERID IS NULL,ORDERID,@ORDERID),ORDERINGUSERCODE=@ORDERINGUSERCODE, ENTERINGUSERCODE=@ENTERINGUSERCODE,STATUS=@STATUS WHERE TRANSID=@TRANSID AND LEGNO= @LEGNO");
                    cmd.Parameters.AddWithValue("@ORDERID", OrderStatus.getOrderID());
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderStatus.getOrderingUserCode());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@STATUS", OrderStatus.getOrderStatus());
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@LEGNO", 0);
                    sqlCommands.Add(cmd);

                    cmd = new OleDbCommand("INSERT INTO ORDLOG(TRANSID,ORDERTYPE,ENTERINGUSERCODE,LASTUPDATEDON) VALUES (@TRANSID,@ORDERTYPE,@ENTERINGUSERCODE,@LASTUPDATEDON)");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@ORDERTYPE", OrderTypeValue.CANCEL_ORDER);
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));// temp fix for venue server datetime difference using app server time
                    sqlCommands.Add(cmd);

                    // The ORD update and the ORDLOG insert are handed over together in one list.
                    return database.executeCommand(sqlCommands);

                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole INTELLIORD table with the rows of the given DataTable. The DELETE
        /// runs first, and if it fails the method returns false without inserting anything. Each
        /// row is then inserted with its own executeCommand call, and any failed row makes the
        /// result false without stopping the loop. A null table or any exception is logged and
        /// returns false.
        /// </summary>
        public bool InitialIntelOrdUpdate(DataTable IntelliordDT)
        {
            List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
            OleDbCommand cmd;
            DataTable oTable = null;
            oTable = IntelliordDT;
            // Stays true only if every row's executeCommand call succeeds.
            bool flag = true;
            try
            {
                cmd = new OleDbCommand("DELETE * FROM INTELLIORD");
                sqlCommands.Add(cmd);

                if (database.executeCommand(sqlCommands))
                {
                    #region FILL ALL THE TABLES

                    // Columns are read through GetVal, GetintVal and GetdecimalVal, so a source
                    // table missing a column still inserts, with "" or 0 in that field.
                    foreach (DataRow rw in oTable.Rows)
                    {
                        cmd = new OleDbCommand("INSERT INTO INTELLIORD(TRANSID,LEGNO,ORDERID,ORDERTYPE,BUYORSELL,QUANTITY,PRICE,STATUS,EXECQTY,EXECAVGRATE,ORDERINGUSERCODE,ORDERINGACCOUNTID,PRODUCTTYPE,SEGMENT,VENUECODE,PRICECONDITION,SECURITYCODE,INSTRUMENTTYPE,SERIES,STRIKEPRICE,EXPIRATIONDATE,CALLPUT,STYLE,IOC,DISCLOSEDQUANTITY,TRIGGERPRICE,PENDINGMODIFY,MARKETPHASE,ORDERREPLYTIME,CURRENCYCODE,CHANNEL,TIFCD,TIFDATE,CUSTODIANID,REDUCEDQTY,ANYWHEREORDER,ENTERINGUSERCODE,ENTERINGACCOUNTID,VENUESCRIPCODE,BOOKEDPRICE,EXTERNALTRANSID,MISC3,MISC4,ORDERSUBTYPE,ORDERSOURCE,UNITS,CLOSINGRATE,LOTSIZE,PRICENUM,PRICEDEN,GENNUM,GENDEN,PURCHASETYPE,DEPOSITORYSETTLEMENT,DPID,DPCLIENTCODE,ORDERINGUSERCODE2,ORDERINGUSERCODE3,FOLIONO,MOH,PROCLIENT,LASTUPDATEDON,FREQUENCY,DAYSORDATES,PERIODICITY,MONTHCOMBINATION,ALERITRIGGERPRICE,EVENTID,EVENTTYPE,TRIGGEREDTIME,CONDITION,GOODTILLDATE,LMUNIQUEID,TOTALLEGNO)VALUES(@TRANSID,@LEGNO,@ORDERID,@ORDERTYPE,@BUYORSELL,@QUANTITY,@PRICE,@STATUS,@EXECQTY,@EXECAVGRATE,@ORDERINGUSERCODE,@ORDERINGACCOUNTID,@PRODUCTTYPE,@SEGMENT,@VENUECODE,@PRICECONDITION,@SECURITYCODE,@INSTRUMENTTYPE,@SERIES,@STRIKEPRICE,EXPIRATIONDATE,@CALLPUT,@STYLE,@IOC,@DISCLOSEDQUANTITY,@TRIGGERPRICE,@PENDINGMODIFY,@MARKETPHASE,@ORDERREPLYTIME,@CURRENCYCODE,@CHANNEL,@TIFCD,@TIFDATE,@CUSTODIANID,@REDUCEDQTY,@ANYWHEREORDER,@ENTERINGUSERCODE,@ENTERINGACCOUNTID,@VENUESCRIPCODE,@BOOKEDPRICE,@EXTERNALTRANSID,@MISC3,@MISC4,@ORDERSUBTYPE,@ORDERSOURCE,@UNITS,@CLOSINGRATE,@LOTSIZE,@PRICENUM,@PRICEDEN,@GENNUM,@GENDEN,@PURCHASETYPE,@DEPOSITORYSETTLEMENT,@DPID,@DPCLIENTCODE,@ORDERINGUSERCODE2,@ORDERINGUSERCODE3,@FOLIONO,@MOH,@PROCLIENT,@LASTUPDATEDON,@FREQUENCY,@DAYSORDATES,@PERIODICITY,@MONTHCOMBINATION,@ALERITRIGGERPRICE,@EVENTID,@EVENTTYPE,@TRIGGEREDTIME,@CONDITION,@GOODTILLDATE,@LMUNIQUEID,@TOTALLEGNO )");
                        // GetVal returns "" for a missing column or DBNull, so text fields become
                        // empty strings rather than NULL.
                        cmd.Parameters.AddWithValue("@TRANSID", GetVal(rw, "TRANSID", oTable).ToString());
                        // GetintVal gives 0 for missing, DBNull or non-integer text. For example
                        // "12.5" gives 0, because int.TryParse does not accept a decimal point.
                        cmd.Parameters.AddWithValue("@LEGNO", GetintVal(rw, "LEGNO", oTable));
                        cmd.Parameters.AddWithValue("@ORDERID", GetVal(rw, "ORDERID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ORDERTYPE", GetintVal(rw, "ORDERTYPE", oTable));
                        cmd.Parameters.AddWithValue("@BUYORSELL", GetintVal(rw, "BUYORSELL", oTable));
                        cmd.Parameters.AddWithValue("@QUANTITY", GetintVal(rw, "QUANTITY", oTable));
                        // Prices and rates are read as decimals, so fractional values are kept.
                        cmd.Parameters.AddWithValue("@PRICE", GetdecimalVal(rw, "PRICE", oTable));
                        cmd.Parameters.AddWithValue("@STATUS", GetintVal(rw, "STATUS", oTable));
                        cmd.Parameters.AddWithValue("@EXECQTY", GetintVal(rw, "EXECQTY", oTable));
                        cmd.Parameters.AddWithValue("@EXECAVGRATE", GetdecimalVal(rw, "EXECAVGRATE", oTable));
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", GetVal(rw, "ORDERINGUSERCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ORDERINGACCOUNTID", GetVal(rw, "ORDERINGACCOUNTID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@PRODUCTTYPE", GetintVal(rw, "PRODUCTTYPE", oTable));
                        cmd.Parameters.AddWithValue("@SEGMENT", GetintVal(rw, "SEGMENT", oTable));
                        cmd.Parameters.AddWithValue("@VENUECODE", GetVal(rw, "VENUECODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@PRICECONDITION", GetintVal(rw, "PRICECONDITION", oTable));
                        cmd.Parameters.AddWithValue("@SECURITYCODE", GetVal(rw, "SECURITYCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", GetVal(rw, "INSTRUMENTTYPE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@SERIES", GetVal(rw, "SERIES", oTable).ToString());
                        cmd.Parameters.AddWithValue("@STRIKEPRICE", GetdecimalVal(rw, "STRIKEPRICE", oTable));
                        cmd.Parameters.AddWithValue("@EXPIRATIONDATE", GetVal(rw, "EXPIRATIONDATE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@CALLPUT", GetVal(rw, "CALLPUT", oTable).ToString());
                        cmd.Parameters.AddWithValue("@STYLE", GetVal(rw, "STYLE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@IOC", GetintVal(rw, "IOC", oTable));
                        cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", GetintVal(rw, "DISCLOSEDQUANTITY", oTable));
                        cmd.Parameters.AddWithValue("@TRIGGERPRICE", GetdecimalVal(rw, "TRIGGERPRICE", oTable));
                        cmd.Parameters.AddWithValue("@PENDINGMODIFY", GetintVal(rw, "PENDINGMODIFY", oTable));
                        cmd.Parameters.AddWithValue("@MARKETPHASE", GetintVal(rw, "MARKETPHASE", oTable));
                        cmd.Parameters.AddWithValue("@ORDERREPLYTIME", GetVal(rw, "ORDERREPLYTIME", oTable).ToString());
                        cmd.Parameters.AddWithValue("@CURRENCYCODE", GetVal(rw, "CURRENCYCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@CHANNEL", GetintVal(rw, "CHANNEL", oTable));
                        cmd.Parameters.AddWithValue("@TIFCD", GetVal(rw, "TIFCD", oTable).ToString());
                        cmd.Parameters.AddWithValue("@TIFDATE", GetVal(rw, "TIFDATE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@CUSTODIANID", GetVal(rw, "CUSTODIANID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@REDUCEDQTY", GetintVal(rw, "REDUCEDQTY", oTable));
                        cmd.Parameters.AddWithValue("@ANYWHEREORDER", GetintVal(rw, "ANYWHEREORDER", oTable));
                        cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", GetVal(rw, "ENTERINGUSERCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ENTERINGACCOUNTID", GetVal(rw, "ENTERINGACCOUNTID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@VENUESCRIPCODE", GetVal(rw, "VENUESCRIPCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@BOOKEDPRICE", GetdecimalVal(rw, "BOOKEDPRICE", oTable));
                        cmd.Parameters.AddWithValue("@EXTERNALTRANSID", GetVal(rw, "EXTERNALTRANSID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@MISC3", GetVal(rw, "MISC3", oTable).ToString());
                        cmd.Parameters.AddWithValue("@MISC4", GetVal(rw, "MISC4", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ORDERSUBTYPE", GetintVal(rw, "ORDERSUBTYPE", oTable));
                        cmd.Parameters.AddWithValue("@ORDERSOURCE", GetintVal(rw, "ORDERSOURCE", oTable));
                        cmd.Parameters.AddWithValue("@UNITS", GetintVal(rw, "UNITS", oTable));
                        cmd.Parameters.AddWithValue("@CLOSINGRATE", GetdecimalVal(rw, "CLOSINGRATE", oTable));
                        cmd.Parameters.AddWithValue("@LOTSIZE", GetintVal(rw, "LOTSIZE", oTable));
                        cmd.Parameters.AddWithValue("@PRICENUM", GetintVal(rw, "PRICENUM", oTable));
                        cmd.Parameters.AddWithValue("@PRICEDEN", GetintVal(rw, "PRICEDEN", oTable));
                        cmd.Parameters.AddWithValue("@GENNUM", GetintVal(rw, "GENNUM", oTable));
                        cmd.Parameters.AddWithValue("@GENDEN", GetintVal(rw, "GENDEN", oTable));
                        cmd.Parameters.AddWithValue("@PURCHASETYPE", GetVal(rw, "PURCHASETYPE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@DEPOSITORYSETTLEMENT", GetVal(rw, "DEPOSITORYSETTLEMENT", oTable).ToString());
                        cmd.Parameters.AddWithValue("@DPID", GetVal(rw, "DPID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@DPCLIENTCODE", GetVal(rw, "DPCLIENTCODE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE2", GetVal(rw, "ORDERINGUSERCODE2", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE3", GetVal(rw, "ORDERINGUSERCODE3", oTable).ToString());
                        cmd.Parameters.AddWithValue("@FOLIONO", GetVal(rw, "FOLIONO", oTable).ToString());
                        cmd.Parameters.AddWithValue("@MOH", GetVal(rw, "MOH", oTable).ToString());
                        cmd.Parameters.AddWithValue("@PROCLIENT", GetVal(rw, "PROCLIENT", oTable).ToString());
                        // LASTUPDATEDON comes from MdiTrading.M_ServerTime, not from the row, and
                        // is formatted with a colon before the milliseconds, for example
                        // "09:05:07:042" in the time part.
                        cmd.Parameters.AddWithValue("@LASTUPDATEDON", MdiTrading.M_ServerTime.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                        cmd.Parameters.AddWithValue("@FREQUENCY", GetVal(rw, "FREQUENCY", oTable).ToString());
                        cmd.Parameters.AddWithValue("@DAYSORDATES", GetVal(rw, "DAYSORDATES", oTable).ToString());
                        cmd.Parameters.AddWithValue("@PERIODICITY", GetVal(rw, "PERIODICITY", oTable).ToString());
                        cmd.Parameters.AddWithValue("@MONTHCOMBINATION", GetVal(rw, "MONTHCOMBINATION", oTable).ToString());
                        cmd.Parameters.AddWithValue("@ALERITRIGGERPRICE", GetVal(rw, "ALERITRIGGERPRICE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@EVENTID", GetVal(rw, "EVENTID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@EVENTTYPE", GetVal(rw, "EVENTTYPE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@TRIGGEREDTIME", GetVal(rw, "TRIGGEREDTIME", oTable).ToString());
                        cmd.Parameters.AddWithValue("@CONDITION", GetVal(rw, "CONDITION", oTable).ToString());
                        cmd.Parameters.AddWithValue("@GOODTILLDATE", GetVal(rw, "GOODTILLDATE", oTable).ToString());
                        cmd.Parameters.AddWithValue("@LMUNIQUEID", GetVal(rw, "LMUNIQUEID", oTable).ToString());
                        cmd.Parameters.AddWithValue("@TOTALLEGNO", GetVal(rw, "TOTALLEGNO", oTable).ToString());
                        sqlCommands.Add(cmd);
                        // Each row is executed as it is built instead of all at the end.
                        if (!database.executeCommand(sqlCommands))
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    { return true; }
                    #endregion
                }
                // Reached when the DELETE failed or when at least one insert returned false.
                return false;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }

        }
        /// <summary>
        /// Inserts or updates the INTELLIORD row for the message's TRANSID and LEGNO, using the
        /// same skip rules as updateToLocalDatabase uses for ORD. Unlike that method, it writes no
        /// ORDLOG row and does not touch MessageSlNo or the serial dictionary. It returns the
        /// executeCommand result, or false after a logged exception.
        /// </summary>
        private bool updateIntelOrdToLocalDatabase(OrderStatusDTO OrderStatus)
        {
            long lngRecords;
            int iStatus = 0;
            decimal decExecqty = 0;
            int iMsgStatus = 0;
            decimal decMsgExecQty = 0;
            decimal decQty = 0;
            decimal decMsgQty = 0;
            List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
            OleDbCommand cmd;
            DataTable oTable = null;
            try
            {
                bool blnSkipUpdate = false;
                lngRecords = 0;
                // Reads the stored status, executed quantity and quantity for the leg, and the
                // skip rules below compare them with the incoming message.
                cmd = new OleDbCommand("SELECT STATUS,EXECQTY,QUANTITY FROM INTELLIORD WHERE TRANSID=@TRANSID AND LEGNO = @LEGID");
                cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID().ToString());
                cmd.Parameters.AddWithValue("@LEGID", OrderStatus.getLegNo());
                oTable = database.getDataTable(cmd);
                lngRecords = oTable.Rows.Count;

                if (lngRecords > 0)
                {
                    // Direct casts: the STATUS column must come back as int and EXECQTY as
                    // decimal. Any other type throws InvalidCastException, which is logged and
                    // returns false, so the message is retried.
                    iStatus = (int)oTable.Rows[0]["STATUS"];
                    decExecqty = (decimal)oTable.Rows[0]["EXECQTY"];
                    iMsgStatus = OrderStatus.getOrderStatus();
                    decMsgExecQty = (decimal)OrderStatus.getExecQty();

                    // While the stored row is REJECTED, a message with the same quantity is
                    // skipped and one with a different quantity is applied. For example, stored
                    // 100 and message 100 means skip; message 150 means apply.
                    if (iStatus == (int)OrdStatus.REJECTED)
                    {
                        decQty = (decimal)oTable.Rows[0]["QUANTITY"];
                        decMsgQty = (decimal)OrderStatus.getQty();
                        if (decQty == decMsgQty)
                            blnSkipUpdate = true;     // Quantity is same so do not update with amend
                    }
                    else if (iStatus == (int)OrdStatus.OPEN && iMsgStatus == (int)OrdStatus.OPEN && decExecqty > decMsgExecQty)
                        blnSkipUpdate = true;         // Since the exec qty has to be strictly increment, reject the message
                    else if (iStatus > iMsgStatus && iMsgStatus != (int)OrdStatus.PENDING && iMsgStatus != (int)OrdStatus.OPEN
                        && iMsgStatus != (int)OrdStatus.REJECTED && iStatus != (int)OrdStatus.MODIFIEDMSGSENDINGTOEXCHANGE)
                        blnSkipUpdate = true;        // Reject these cases as well they are FLIP * VENUE  &  FLIP*USER| FLIP #VENUE  & FLIP * USER| VENUE * VENUE etc

                    // The other two rules: an OPEN message whose executed quantity is below the
                    // stored OPEN one is skipped (stored 50, message 30). A message whose numeric
                    // OrdStatus value is lower than the stored one is also skipped, unless the
                    // message is PENDING, OPEN or REJECTED, or the stored status is
                    // MODIFIEDMSGSENDINGTOEXCHANGE. When skipped, sqlCommands stays empty and the
                    // return value is whatever executeCommand gives for an empty list.
                    if (!blnSkipUpdate)
                        cmd = new OleDbCommand("UPDATE INTELLIORD SET ORDERID=IIF(@ORDERID IS NULL,ORDERID,@ORDERID),ORDERTYPE=@ORDERTYPE,BUYORSELL=@BUYORSELL,QUANTITY=@QUANTITY,PRICE=@PRICE,STATUS=@STATUS,EXECQTY=@EXECQTY,EXECAVGRATE=@EXECAVGRATE,ORDERINGUSERCODE=@ORDERINGUSERCODE,ORDERINGACCOUNTID=@ORDERINGACCOUNTID,PRODUCTTYPE=@PRODUCTTYPE,SEGMENT=@SEGMENT,VENUECODE=@VENUECODE,PRICECONDITION=@PRICECONDITION,SECURITYCODE=@SECURITYCODE,INSTRUMENTTYPE=@INSTRUMENTTYPE,SERIES=@SERIES,STRIKEPRICE=@STRIKEPRICE,EXPIRATIONDATE=@EXPIRATIONDATE,CALLPUT=@CALLPUT,STYLE=@STYLE,IOC=@IOC,DISCLOSEDQUANTITY=@DISCLOSEDQUANTITY,TRIGGERPRICE=@TRIGGERPRICE,PENDINGMODIFY=@PENDINGMODIFY,MARKETPHASE=@MARKETPHASE,ORDERREPLYTIME=@ORDERREPLYTIME,CURRENCYCODE=@CURRENCYCODE,CHANNEL=@CHANNEL,TIFCD=@TIFCD,TIFDATE=@TIFDATE,CUSTODIANID=@CUSTODIANID,REDUCEDQTY=@REDUCEDQTY,ANYWHEREORDER=@ANYWHEREORDER,ENTERINGUSERCODE=@ENTERINGUSERCODE,ENTERINGACCOUNTID=@ENTERINGACCOUNTID,VENUESCRIPCODE=@VENUESCRIPCODE,BOOKEDPRICE=@BOOKEDPRICE,EXTERNALTRANSID=@EXTERNALTRANSID,MISC3=@MISC3,MISC4=@MISC4,ORDERSUBTYPE=@ORDERSUBTYPE,ORDERSOURCE=@ORDERSOURCE,UNITS=@UNITS,CLOSINGRATE=@CLOSINGRATE,LOTSIZE=@LOTSIZE,PRICENUM=@PRICENUM,PRICEDEN=@PRICEDEN,GENNUM=@GENNUM,GENDEN=@GENDEN,PURCHASETYPE=@PURCHASETYPE,DEPOSITORYSETTLEMENT=@DEPOSITORYSETTLEMENT,DPID=@DPID,DPCLIENTCODE=@DPCLIENTCODE,ORDERINGUSERCODE2=@ORDERINGUSERCODE2,ORDERINGUSERCODE3=@ORDERINGUSERCODE3,FOLIONO=@FOLIONO,MOH=@MOH,PROCLIENT=@PROCLIENT,LASTUPDATEDON=@LASTUPDATEDON,FREQUENCY=@FREQUENCY,DAYSORDATES=@DAYSORDATES,PERIODICITY=@PERIODICITY,MONTHCOMBINATION=@MONTHCOMBINATION,ALERITRIGGERPRICE=@ALERITRIGGERPRICE,EVENTID=@EVENTID,EVENTTYPE=@EVENTTYPE,TRIGGEREDTIME=@TRIGGEREDTIME,CONDITION=@CONDITION,GOODTILLDATE=@GOODTILLDATE,LMUNIQUEID=@LMUNIQUEID,TOTALLEGNO=@TOTALLEGNO WHERE TRANSID=@TRANSID AND LEGNO= @LEGNO");
                }
                else if (lngRecords == 0)
                {
                    // A new leg is inserted. TRANSID and LEGNO are bound first because they are
                    // the leading columns; the update path binds them last instead.
                    cmd = new OleDbCommand("INSERT INTO INTELLIORD(TRANSID,LEGNO,ORDERID,ORDERTYPE,BUYORSELL,QUANTITY,PRICE,STATUS,EXECQTY,EXECAVGRATE,ORDERINGUSERCODE,ORDERINGACCOUNTID,PRODUCTTYPE,SEGMENT,VENUECODE,PRICECONDITION,SECURITYCODE,INSTRUMENTTYPE,SERIES,STRIKEPRICE,EXPIRATIONDATE,CALLPUT,STYLE,IOC,DISCLOSEDQUANTITY,TRIGGERPRICE,PENDINGMODIFY,MARKETPHASE,ORDERREPLYTIME,CURRENCYCODE,CHANNEL,TIFCD,TIFDATE,CUSTODIANID,REDUCEDQTY,ANYWHEREORDER,ENTERINGUSERCODE,ENTERINGACCOUNTID,VENUESCRIPCODE,BOOKEDPRICE,EXTERNALTRANSID,MISC3,MISC4,ORDERSUBTYPE,ORDERSOURCE,UNITS,CLOSINGRATE,LOTSIZE,PRICENUM,PRICEDEN,GENNUM,GENDEN,PURCHASETYPE,DEPOSITORYSETTLEMENT,DPID,DPCLIENTCODE,ORDERINGUSERCODE2,ORDERINGUSERCODE3,FOLIONO,MOH,PROCLIENT,LASTUPDATEDON,FREQUENCY,DAYSORDATES,PERIODICITY,MONTHCOMBINATION,ALERITRIGGERPRICE,EVENTID,EVENTTYPE,TRIGGEREDTIME,CONDITION,GOODTILLDATE,LMUNIQUEID,TOTALLEGNO)VALUES(@TRANSID,@LEGNO,@ORDERID,@ORDERTYPE,@BUYORSELL,@QUANTITY,@PRICE,@STATUS,@EXECQTY,@EXECAVGRATE,@ORDERINGUSERCODE,@ORDERINGACCOUNTID,@PRODUCTTYPE,@SEGMENT,@VENUECODE,@PRICECONDITION,@SECURITYCODE,@INSTRUMENTTYPE,@SERIES,@STRIKEPRICE,EXPIRATIONDATE,@CALLPUT,@STYLE,@IOC,@DISCLOSEDQUANTITY,@TRIGGERPRICE,@PENDINGMODIFY,@MARKETPHASE,@ORDERREPLYTIME,@CURRENCYCODE,@CHANNEL,@TIFCD,@TIFDATE,@CUSTODIANID,@REDUCEDQTY,@ANYWHEREORDER,@ENTERINGUSERCODE,@ENTERINGACCOUNTID,@VENUESCRIPCODE,@BOOKEDPRICE,@EXTERNALTRANSID,@MISC3,@MISC4,@ORDERSUBTYPE,@ORDERSOURCE,@UNITS,@CLOSINGRATE,@LOTSIZE,@PRICENUM,@PRICEDEN,@GENNUM,@GENDEN,@PURCHASETYPE,@DEPOSITORYSETTLEMENT,@DPID,@DPCLIENTCODE,@ORDERINGUSERCODE2,@ORDERINGUSERCODE3,@FOLIONO,@MOH,@PROCLIENT,@LASTUPDATEDON,@FREQUENCY,@DAYSORDATES,@PERIODICITY,@MONTHCOMBINATION,@ALERITRIGGERPRICE,@EVENTID,@EVENTTYPE,@TRIGGEREDTIME,@CONDITION,@GOODTILLDATE,@LMUNIQUEID,@TOTALLEGNO )");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                }
                else
                {
                    blnSkipUpdate = true;
                }

                if (!blnSkipUpdate)
                {
                    #region INTELLIORD UPDATES

                    // The same value parameters serve both the INSERT and the UPDATE statement
                    // built above. cmd is the statement chosen by the row count.
                    cmd.Parameters.AddWithValue("@ORDERID", OrderStatus.getOrderID());
                    cmd.Parameters.AddWithValue("@ORDERTYPE", OrderStatus.getOrderType());
                    cmd.Parameters.AddWithValue("@BUYORSELL", OrderStatus.getBuySell());
                    cmd.Parameters.AddWithValue("@QUANTITY", OrderStatus.getQty());
                    // The price is rounded to four decimals, matching the other write paths.
                    cmd.Parameters.AddWithValue("@PRICE", Math.Round(OrderStatus.getPrice(), 4));
                    cmd.Parameters.AddWithValue("@STATUS", OrderStatus.getOrderStatus());
                    cmd.Parameters.AddWithValue("@EXECQTY", OrderStatus.getExecQty());
                    cmd.Parameters.AddWithValue("@EXECAVGRATE", OrderStatus.getExecAvgRate());
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderStatus.getOrderingUserCode());
                    cmd.Parameters.AddWithValue("@ORDERINGACCOUNTID", OrderStatus.getOrderingAccountID());
                    cmd.Parameters.AddWithValue("@PRODUCTTYPE", OrderStatus.getProductType());
                    cmd.Parameters.AddWithValue("@SEGMENT", OrderStatus.getSegment());
                    cmd.Parameters.AddWithValue("@VENUECODE", OrderStatus.getVenueCode());
                    cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                    cmd.Parameters.AddWithValue("@SECURITYCODE", OrderStatus.getSecurityCode());
                    cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", OrderStatus.getInstrumentType());
                    cmd.Parameters.AddWithValue("@SERIES", OrderStatus.getSeries());
                    cmd.Parameters.AddWithValue("@STRIKEPRICE", OrderStatus.getStrikePrice());
                    cmd.Parameters.AddWithValue("@EXPIRATIONDATE", OrderStatus.getExpirationDate());
                    cmd.Parameters.AddWithValue("@CALLPUT", OrderStatus.getCallPut());
                    cmd.Parameters.AddWithValue("@STYLE", OrderStatus.getStyle());
                    cmd.Parameters.AddWithValue("@IOC", OrderStatus.getIoc());
                    cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                    cmd.Parameters.AddWithValue("@TRIGGERPRICE", OrderStatus.getTriggerPrice());
                    cmd.Parameters.AddWithValue("@PENDINGMODIFY", OrderStatus.getPendingModify());
                    cmd.Parameters.AddWithValue("@MARKETPHASE", OrderStatus.getMktPhaseCD());
                    cmd.Parameters.AddWithValue("@ORDERREPLYTIME", OrderStatus.getOrderReplyTime());
                    cmd.Parameters.AddWithValue("@CURRENCYCODE", OrderStatus.getCurrencyCode());
                    cmd.Parameters.AddWithValue("@CHANNEL", OrderStatus.getChannel());
                    cmd.Parameters.AddWithValue("@TIFCD", OrderStatus.getTifCD());
                    cmd.Parameters.AddWithValue("@TIFDATE", OrderStatus.getTifDate());
                    cmd.Parameters.AddWithValue("@CUSTODIANID", OrderStatus.getCustodianID());
                    cmd.Parameters.AddWithValue("@REDUCEDQTY", OrderStatus.getReducedQty());
                    cmd.Parameters.AddWithValue("@ANYWHEREORDER", OrderStatus.getAnywhereOrder());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    cmd.Parameters.AddWithValue("@ENTERINGACCOUNTID", OrderStatus.getEnteringAccountID());
                    cmd.Parameters.AddWithValue("@VENUESCRIPCODE", OrderStatus.getVenueScripCode());
                    cmd.Parameters.AddWithValue("@BOOKEDPRICE", OrderStatus.getBookedPrice());
                    cmd.Parameters.AddWithValue("@EXTERNALTRANSID", OrderStatus.getExternalTransID());
                    cmd.Parameters.AddWithValue("@MISC3", OrderStatus.getMisc3());
                    cmd.Parameters.AddWithValue("@MISC4", OrderStatus.getMisc4());
                    cmd.Parameters.AddWithValue("@ORDERSUBTYPE", OrderStatus.getOrderSubType());
                    cmd.Parameters.AddWithValue("@ORDERSOURCE", OrderStatus.getOrderSource());
                    cmd.Parameters.AddWithValue("@UNITS", OrderStatus.getUnits());
                    cmd.Parameters.AddWithValue("@CLOSINGRATE", OrderStatus.getClosingRate());
                    cmd.Parameters.AddWithValue("@LOTSIZE", OrderStatus.getLotSize());
                    cmd.Parameters.AddWithValue("@PRICENUM", OrderStatus.getPriceNumerator());
                    cmd.Parameters.AddWithValue("@PRICEDEN", OrderStatus.getPriceDenominator());
                    cmd.Parameters.AddWithValue("@GENNUM", OrderStatus.getGeneralNumerator());
                    cmd.Parameters.AddWithValue("@GENDEN", OrderStatus.getGeneralDenominator());
                    cmd.Parameters.AddWithValue("@PURCHASETYPE", OrderStatus.getPurchaseType());
                    cmd.Parameters.AddWithValue("@DEPOSITORYSETTLEMENT", OrderStatus.getDepositorySettlement());
                    cmd.Parameters.AddWithValue("@DPID", OrderStatus.getDpId());
                    cmd.Parameters.AddWithValue("@DPCLIENTCODE", OrderStatus.getDpClientCode());
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE2", OrderStatus.getClientid2());
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE3", OrderStatus.getClientid3());
                    cmd.Parameters.AddWithValue("@FOLIONO", OrderStatus.getFolioNumber());
                    cmd.Parameters.AddWithValue("@MOH", OrderStatus.getMOH());
                    cmd.Parameters.AddWithValue("@PROCLIENT", OrderStatus.getProClient());
                    // The timestamp comes from MdiTrading.M_ServerTime in the colon-separated
                    // millisecond format used throughout this class.
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", MdiTrading.M_ServerTime.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                    cmd.Parameters.AddWithValue("@FREQUENCY", OrderStatus.getFrequency());
                    cmd.Parameters.AddWithValue("@DAYSORDATES", OrderStatus.getDaysOrDates());
                    cmd.Parameters.AddWithValue("@PERIODICITY", OrderStatus.getPeriodicity());
                    cmd.Parameters.AddWithValue("@MONTHCOMBINATION", OrderStatus.getMonthCombination());
                    cmd.Parameters.AddWithValue("@ALERITRIGGERPRICE", OrderStatus.getAleriTriggerPrice());
                    cmd.Parameters.AddWithValue("@EVENTID", OrderStatus.getEventId());
                    cmd.Parameters.AddWithValue("@EVENTTYPE", OrderStatus.getEventType());
                    cmd.Parameters.AddWithValue("@TRIGGEREDTIME", OrderStatus.getTriggeredTime());
                    cmd.Parameters.AddWithValue("@CONDITION", OrderStatus.getCondition());
                    cmd.Parameters.AddWithValue("@GOODTILLDATE", OrderStatus.getGoodTillDate());
                    cmd.Parameters.AddWithValue("@LMUNIQUEID", OrderStatus.getLmUniqueID());
                    cmd.Parameters.AddWithValue("@TOTALLEGNO", OrderStatus.getTotalLegNo());

                    // Only the UPDATE has a WHERE clause, so the key parameters are appended after
                    // all SET values there. The INSERT already bound them first.
                    if (lngRecords > 0)
                    {
                        cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                        cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                    }

                    #endregion

                    sqlCommands.Add(cmd);
                }

                // When the update was skipped, nothing was added to the list.
                return database.executeCommand(sqlCommands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// The base version always throws. A subclass is expected to override it to fetch messages
        /// for the "omsid:last-current|" string built by the callers. Callers catch the exception
        /// and treat it as failure.
        /// </summary>
        public virtual OMSDTO[] getOMSMessages(long FromSlNo, long ToSlNo, string serialno)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Login-time fetch used by messageSync(bool). The base version always throws, so a
        /// subclass has to supply it.
        /// </summary>
        public virtual OMSDTO[] getOMSMessages(bool b_Login, string slNo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fetch used by UpdatePortfolio when product-conversion sequence numbers have a gap. The
        /// base version always throws, and that exception is logged by UpdatePortfolio's catch.
        /// </summary>
        public virtual OMSDTO[] getProductConversionMsgs(long FromSlNo, long ToSlNo, string serialno)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Replays every message after the last serial number known for each OMS. Example:
        /// dictionary {3:120} gives "3:120-0|", and an empty dictionary gives "0:0-0|". Each
        /// fetched message goes through updateToLocalDatabase, and a failure of one message does
        /// not stop the others or change the result. It returns true unless the fetch or a cast
        /// throws.
        /// </summary>
        public bool messageSync()
        {
            try
            {
                // Resetting to 0 means the from-number passed below does not depend on whatever
                // was applied earlier in the session.
                lngMessageSlNo = 0;
                string strOmsIDAndLastSlNoString = ""; //Oms-id : last sl no - 0 |
                if (m_MessageSlNoDictionary.Count > 0)
                {
                    foreach (long lngOmsID in m_MessageSlNoDictionary.Keys)
                    {
                        strOmsIDAndLastSlNoString = strOmsIDAndLastSlNoString + lngOmsID.ToString() + ":" + m_MessageSlNoDictionary[lngOmsID].ToString() + "-0|";
                    }
                }
                else
                {
                    strOmsIDAndLastSlNoString = "0:0-0|";
                }

                Logger.WriteLog("Message sync starts.... Sl. No- " + strOmsIDAndLastSlNoString);

                // A to-number of 0 leaves the range open, unlike the gap path, which passes the
                // current serial number.
                OMSDTO[] OrderStatusNew = getOMSMessages(lngMessageSlNo, 0, strOmsIDAndLastSlNoString);
                if (OrderStatusNew != null)
                {
                    foreach (OMSDTO OStatus in OrderStatusNew)
                    {
                        // A fetched item that is not an OrderStatusDTO throws here, and the items
                        // after it in the array are not applied.
                        OrderStatusDTO OrderStatus = (OrderStatusDTO)OStatus;
                        Logger.WriteLog("Message update starts.... Sl. No- " + OrderStatus.getMsgSerialNo().ToString());
                        // The result is ignored, so a message that fails to write here is not
                        // retried by messageSync.
                        updateToLocalDatabase(OrderStatus);
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// Same replay as messageSync(), but through the login overload of getOMSMessages. It does
        /// not reset lngMessageSlNo first.
        /// </summary>
        public bool messageSync(bool b_login)
        {
            try
            {
                string strOmsIDAndLastSlNoString = ""; //Oms-id : last sl no - 0 |
                if (m_MessageSlNoDictionary.Count > 0)
                {
                    foreach (long lngOmsID in m_MessageSlNoDictionary.Keys)
                    {
                        strOmsIDAndLastSlNoString = strOmsIDAndLastSlNoString + lngOmsID.ToString() + ":" + m_MessageSlNoDictionary[lngOmsID].ToString() + "-0|";
                    }
                }
                else
                {
                    strOmsIDAndLastSlNoString = "0:0-0|";
                }

                Logger.WriteLog("Message sync starts.... Sl. No- " + strOmsIDAndLastSlNoString);

                OMSDTO[] OrderStatusNew = getOMSMessages(true, strOmsIDAndLastSlNoString);
                if (OrderStatusNew != null)
                {
                    foreach (OMSDTO OStatus in OrderStatusNew)
                    {
                        // As in messageSync(), individual write failures are ignored and the
                        // method still returns true.
                        updateToLocalDatabase((OrderStatusDTO)OStatus);
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// Builds one batch of commands: an ORD insert or update (unless the skip rules apply), an
        /// ORDLOG history row, and an insert or update of the user's MessageSlNo row. It then calls
        /// the batch-order hook and runs the batch through executeCommand. Only when that succeeds
        /// are lngMessageSlNo and m_MessageSlNoDictionary advanced, so in-memory state never gets
        /// ahead of the stored serial number.
        /// </summary>
        private bool updateToLocalDatabase(OrderStatusDTO OrderStatus)
        {
            long lngRecords;
            int iStatus = 0;
            decimal decExecqty = 0;
            int iMsgStatus = 0;
            decimal decMsgExecQty = 0;
            decimal decQty = 0;
            decimal decMsgQty = 0;
            List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
            OleDbCommand cmd;
            DataTable oTable = null;
            try
            {
                // Error replies and RDP_MACHINEUPDATE=26, BROADCASTMSG=27, UPDATEWATERMARK=28 messages carry no order to track
                if (((OMSDTO) OrderStatus).getDTOHeader().getErrorCode() <= 0 && OrderStatus.getOrderType() != 26 && OrderStatus.getOrderType() != 27 && OrderStatus.getOrderType() != 28)
                {
                    #region UPDATE TO THE ORDER TABLE AND ORDLOG TABLE
                    // The serial-number section further down runs even when this block is skipped.
                    // Error replies and order types 26 to 28 therefore still advance the stored
                    // serial number without touching ORD or ORDLOG.
                    bool blnSkipOrderUpdate = false;
                    lngRecords = 0;

                    // Looks up the leg by TRANSID and LEGNO to decide between INSERT, UPDATE and
                    // skip.
                    cmd = new OleDbCommand("SELECT STATUS,EXECQTY,QUANTITY FROM ORD WHERE TRANSID=@TRANSID AND LEGNO = @LEGID");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID().ToString());
                    cmd.Parameters.AddWithValue("@LEGID", OrderStatus.getLegNo());
                    oTable = database.getDataTable(cmd);
                    lngRecords = oTable.Rows.Count;

                    if (lngRecords > 0)
                    {
                        // The same direct casts as the intelligent-order path: STATUS must be int
                        // and EXECQTY decimal, or the exception is logged and false is returned.
                        iStatus = (int)oTable.Rows[0]["STATUS"];
                        decExecqty = (decimal)oTable.Rows[0]["EXECQTY"];
                        iMsgStatus = OrderStatus.getOrderStatus();
                        decMsgExecQty = (decimal)OrderStatus.getExecQty();

                        // Same skip rules as for INTELLIORD. A REJECTED row with unchanged
                        // quantity, an OPEN-to-OPEN message with a lower executed quantity, or a
                        // message with a lower status value outside the listed exceptions leaves
                        // ORD unchanged. The ORDLOG row and the serial update still go ahead.
                        if (iStatus == (int) OrdStatus.REJECTED)
                        {
                            decQty = (decimal) oTable.Rows[0]["QUANTITY"];
                            decMsgQty = (decimal) OrderStatus.getQty();
                            if (decQty == decMsgQty)
                                blnSkipOrderUpdate = true; // Quantity is same so do not update with amend
                        }
                        else if (iStatus == (int) OrdStatus.OPEN && iMsgStatus == (int) OrdStatus.OPEN && decExecqty > decMsgExecQty)
                            blnSkipOrderUpdate = true; // Since the exec qty has to be strictly increment, reject the message
                        else if (iStatus > iMsgStatus && iMsgStatus != (int) OrdStatus.PENDING && iMsgStatus != (int) OrdStatus.OPEN
                            && iMsgStatus != (int) OrdStatus.REJECTED && iStatus != (int) OrdStatus.MODIFIEDMSGSENDINGTOEXCHANGE)
                            blnSkipOrderUpdate = true; // Reject these cases as well they are FLIP * VENUE  &  FLIP*USER| FLIP #VENUE  & FLIP * USER| VENUE * VENUE etc

                        // The ORD update stops at MONTHCOMBINATION; the alert, event and leg-count
                        // columns written to INTELLIORD are not part of ORD.
                        if (!blnSkipOrderUpdate)
                            cmd = new OleDbCommand("UPDATE ORD SET ORDERID=IIF(@ORDERID IS NULL,ORDERID,@ORDERID),ORDERTYPE=@ORDERTYPE,BUYORSELL=@BUYORSELL,QUANTITY=@QUANTITY,PRICE=@PRICE,STATUS=@STATUS,EXECQTY=@EXECQTY,EXECAVGRATE=@EXECAVGRATE,ORDERINGUSERCODE=@ORDERINGUSERCODE,ORDERINGACCOUNTID=@ORDERINGACCOUNTID,PRODUCTTYPE=@PRODUCTTYPE,SEGMENT=@SEGMENT,VENUECODE=@VENUECODE,PRICECONDITION=@PRICECONDITION,SECURITYCODE=@SECURITYCODE,INSTRUMENTTYPE=@INSTRUMENTTYPE,SERIES=@SERIES,STRIKEPRICE=@STRIKEPRICE,EXPIRATIONDATE=@EXPIRATIONDATE,CALLPUT=@CALLPUT,STYLE=@STYLE,IOC=@IOC,DISCLOSEDQUANTITY=@DISCLOSEDQUANTITY,TRIGGERPRICE=@TRIGGERPRICE,PENDINGMODIFY=@PENDINGMODIFY,MARKETPHASE=@MARKETPHASE,ORDERREPLYTIME=@ORDERREPLYTIME,CURRENCYCODE=@CURRENCYCODE,CHANNEL=@CHANNEL,TIFCD=@TIFCD,TIFDATE=@TIFDATE,CUSTODIANID=@CUSTODIANID,REDUCEDQTY=@REDUCEDQTY,ANYWHEREORDER=@ANYWHEREORDER,ENTERINGUSERCODE=@ENTERINGUSERCODE,ENTERINGACCOUNTID=@ENTERINGACCOUNTID,VENUESCRIPCODE=@VENUESCRIPCODE,BOOKEDPRICE=@BOOKEDPRICE,EXTERNALTRANSID=@EXTERNALTRANSID,MISC3=@MISC3,MISC4=@MISC4,ORDERSUBTYPE=@ORDERSUBTYPE,ORDERSOURCE=@ORDERSOURCE,UNITS=@UNITS,CLOSINGRATE=@CLOSINGRATE,LOTSIZE=@LOTSIZE,PRICENUM=@PRICENUM,PRICEDEN=@PRICEDEN,GENNUM=@GENNUM,GENDEN=@GENDEN,PURCHASETYPE=@PURCHASETYPE,DEPOSITORYSETTLEMENT=@DEPOSITORYSETTLEMENT,DPID=@DPID,DPCLIENTCODE=@DPCLIENTCODE,ORDERINGUSERCODE2=@ORDERINGUSERCODE2,ORDERINGUSERCODE3=@ORDERINGUSERCODE3,FOLIONO=@FOLIONO,MOH=@MOH,PROCLIENT=@PROCLIENT,LASTUPDATEDON=@LASTUPDATEDON,FREQUENCY=@FREQUENCY,DAYSORDATES=@DAYSORDATES,PERIODICITY=@PERIODICITY,MONTHCOMBINATION=@MONTHCOMBINATION WHERE TRANSID=@TRANSID AND LEGNO= @LEGNO");
                    }
                    else if (lngRecords == 0)
                    {
                        // New leg: TRANSID and LEGNO are bound straight away as the first two
                        // columns.
                        cmd = new OleDbCommand(
                              "INSERT INTO ORD(TRANSID,LEGNO,ORDERID,ORDERTYPE,BUYORSELL,QUANTITY,PRICE,STATUS,EXECQTY,EXECAVGRATE,ORDERINGUSERCODE,ORDERINGACCOUNTID,PRODUCTTYPE,SEGMENT,VENUECODE,PRICECONDITION,SECURITYCODE,INSTRUMENTTYPE,SERIES,STRIKEPRICE,EXPIRATIONDATE,CALLPUT,STYLE,IOC,DISCLOSEDQUANTITY,TRIGGERPRICE,PENDINGMODIFY,MARKETPHASE,ORDERREPLYTIME,CURRENCYCODE,CHANNEL,TIFCD,TIFDATE,CUSTODIANID,REDUCEDQTY,ANYWHEREORDER,ENTERINGUSERCODE,ENTERINGACCOUNTID,VENUESCRIPCODE,BOOKEDPRICE,EXTERNALTRANSID,MISC3,MISC4,ORDERSUBTYPE,ORDERSOURCE,UNITS,CLOSINGRATE,LOTSIZE,PRICENUM,PRICEDEN,GENNUM,GENDEN,PURCHASETYPE,DEPOSITORYSETTLEMENT,DPID,DPCLIENTCODE,ORDERINGUSERCODE2,ORDERINGUSERCODE3,FOLIONO,MOH,PROCLIENT,LASTUPDATEDON,FREQUENCY,DAYSORDATES,PERIODICITY,MONTHCOMBINATION)VALUES(@TRANSID,@LEGNO,@ORDERID,@ORDERTYPE,@BUYORSELL,@QUANTITY,@PRICE,@STATUS,@EXECQTY,@EXECAVGRATE,@ORDERINGUSERCODE,@ORDERINGACCOUNTID,@PRODUCTTYPE,@SEGMENT,@VENUECODE,@PRICECONDITION,@SECURITYCODE,@INSTRUMENTTYPE,@SERIES,@STRIKEPRICE,EXPIRATIONDATE,@CALLPUT,@STYLE,@IOC,@DISCLOSEDQUANTITY,@TRIGGERPRICE,@PENDINGMODIFY,@MARKETPHASE,@ORDERREPLYTIME,@CURRENCYCODE,@CHANNEL,@TIFCD,@TIFDATE,@CUSTODIANID,@REDUCEDQTY,@ANYWHEREORDER,@ENTERINGUSERCODE,@ENTERINGACCOUNTID,@VENUESCRIPCODE,@BOOKEDPRICE,@EXTERNALTRANSID,@MISC3,@MISC4,@ORDERSUBTYPE,@ORDERSOURCE,@UNITS,@CLOSINGRATE,@LOTSIZE,@PRICENUM,@PRICEDEN,@GENNUM,@GENDEN,@PURCHASETYPE,@DEPOSITORYSETTLEMENT,@DPID,@DPCLIENTCODE,@ORDERINGUSERCODE2,@ORDERINGUSERCODE3,@FOLIONO,@MOH,@PROCLIENT,@LASTUPDATEDON,@FREQUENCY,@DAYSORDATES,@PERIODICITY,@MONTHCOMBINATION )"
                              );
                        cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                        cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                    }
                    else
                    {
                        blnSkipOrderUpdate = true;
                    }

                    if (!blnSkipOrderUpdate)
                    {
                        #region ADD_THE_ORDER_DTO_ON_TO_THE_OS
                        // Shared value parameters for the ORD INSERT or UPDATE chosen above.
                        cmd.Parameters.AddWithValue("@ORDERID", OrderStatus.getOrderID());
                        cmd.Parameters.AddWithValue("@ORDERTYPE", OrderStatus.getOrderType());
                        cmd.Parameters.AddWithValue("@BUYORSELL", OrderStatus.getBuySell());
                        cmd.Parameters.AddWithValue("@QUANTITY", OrderStatus.getQty());
                        cmd.Parameters.AddWithValue("@PRICE", Math.Round(OrderStatus.getPrice(), 4));
                        cmd.Parameters.AddWithValue("@STATUS", OrderStatus.getOrderStatus());
                        cmd.Parameters.AddWithValue("@EXECQTY", OrderStatus.getExecQty());
                        cmd.Parameters.AddWithValue("@EXECAVGRATE", OrderStatus.getExecAvgRate());
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderStatus.getOrderingUserCode());
                        cmd.Parameters.AddWithValue("@ORDERINGACCOUNTID", OrderStatus.getOrderingAccountID());
                        cmd.Parameters.AddWithValue("@PRODUCTTYPE", OrderStatus.getProductType());
                        cmd.Parameters.AddWithValue("@SEGMENT", OrderStatus.getSegment());
                        cmd.Parameters.AddWithValue("@VENUECODE", OrderStatus.getVenueCode());
                        cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                        cmd.Parameters.AddWithValue("@SECURITYCODE", OrderStatus.getSecurityCode());
                        cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", OrderStatus.getInstrumentType());
                        cmd.Parameters.AddWithValue("@SERIES", OrderStatus.getSeries());
                        cmd.Parameters.AddWithValue("@STRIKEPRICE", OrderStatus.getStrikePrice());
                        cmd.Parameters.AddWithValue("@EXPIRATIONDATE", OrderStatus.getExpirationDate());
                        cmd.Parameters.AddWithValue("@CALLPUT", OrderStatus.getCallPut());
                        cmd.Parameters.AddWithValue("@STYLE", OrderStatus.getStyle());
                        cmd.Parameters.AddWithValue("@IOC", OrderStatus.getIoc());
                        cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                        cmd.Parameters.AddWithValue("@TRIGGERPRICE", OrderStatus.getTriggerPrice());
                        cmd.Parameters.AddWithValue("@PENDINGMODIFY", OrderStatus.getPendingModify());
                        cmd.Parameters.AddWithValue("@MARKETPHASE", OrderStatus.getMktPhaseCD());
                        cmd.Parameters.AddWithValue("@ORDERREPLYTIME", OrderStatus.getOrderReplyTime());
                        cmd.Parameters.AddWithValue("@CURRENCYCODE", OrderStatus.getCurrencyCode());
                        cmd.Parameters.AddWithValue("@CHANNEL", OrderStatus.getChannel());
                        cmd.Parameters.AddWithValue("@TIFCD", OrderStatus.getTifCD());
                        cmd.Parameters.AddWithValue("@TIFDATE", OrderStatus.getTifDate());
                        cmd.Parameters.AddWithValue("@CUSTODIANID", OrderStatus.getCustodianID());
                        cmd.Parameters.AddWithValue("@REDUCEDQTY", OrderStatus.getReducedQty());
                        cmd.Parameters.AddWithValue("@ANYWHEREORDER", OrderStatus.getAnywhereOrder());
                        cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                        cmd.Parameters.AddWithValue("@ENTERINGACCOUNTID", OrderStatus.getEnteringAccountID());
                        cmd.Parameters.AddWithValue("@VENUESCRIPCODE", OrderStatus.getVenueScripCode());
                        cmd.Parameters.AddWithValue("@BOOKEDPRICE", OrderStatus.getBookedPrice());
                        cmd.Parameters.AddWithValue("@EXTERNALTRANSID", OrderStatus.getExternalTransID());
                        cmd.Parameters.AddWithValue("@MISC3", OrderStatus.getMisc3());
                        cmd.Parameters.AddWithValue("@MISC4", OrderStatus.getMisc4());
                        cmd.Parameters.AddWithValue("@ORDERSUBTYPE", OrderStatus.getOrderSubType());
                        cmd.Parameters.AddWithValue("@ORDERSOURCE", OrderStatus.getOrderSource());
                        cmd.Parameters.AddWithValue("@UNITS", OrderStatus.getUnits());
                        cmd.Parameters.AddWithValue("@CLOSINGRATE", OrderStatus.getClosingRate());
                        cmd.Parameters.AddWithValue("@LOTSIZE", OrderStatus.getLotSize());
                        cmd.Parameters.AddWithValue("@PRICENUM", OrderStatus.getPriceNumerator());
                        cmd.Parameters.AddWithValue("@PRICEDEN", OrderStatus.getPriceDenominator());
                        cmd.Parameters.AddWithValue("@GENNUM", OrderStatus.getGeneralNumerator());
                        cmd.Parameters.AddWithValue("@GENDEN", OrderStatus.getGeneralDenominator());
                        cmd.Parameters.AddWithValue("@PURCHASETYPE", OrderStatus.getPurchaseType());
                        cmd.Parameters.AddWithValue("@DEPOSITORYSETTLEMENT", OrderStatus.getDepositorySettlement());
                        cmd.Parameters.AddWithValue("@DPID", OrderStatus.getDpId());
                        cmd.Parameters.AddWithValue("@DPCLIENTCODE", OrderStatus.getDpClientCode());
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE2", OrderStatus.getClientid2());
                        cmd.Parameters.AddWithValue("@ORDERINGUSERCODE3", OrderStatus.getClientid3());
                        cmd.Parameters.AddWithValue("@FOLIONO", OrderStatus.getFolioNumber());
                        cmd.Parameters.AddWithValue("@MOH", OrderStatus.getMOH());
                        cmd.Parameters.AddWithValue("@PROCLIENT", OrderStatus.getProClient());
                        cmd.Parameters.AddWithValue("@LASTUPDATEDON", MdiTrading.M_ServerTime.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                        cmd.Parameters.AddWithValue("@FREQUENCY", OrderStatus.getFrequency());
                        cmd.Parameters.AddWithValue("@DAYSORDATES", OrderStatus.getDaysOrDates());
                        cmd.Parameters.AddWithValue("@PERIODICITY", OrderStatus.getPeriodicity());
                        cmd.Parameters.AddWithValue("@MONTHCOMBINATION", OrderStatus.getMonthCombination());

                        // For the UPDATE, the key parameters are added last so they line up with
                        // the WHERE clause.
                        if (lngRecords > 0)
                        {
                            cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                            cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                        }

                        #endregion
                        // The ORD statement goes into the batch before the ORDLOG and MessageSlNo
                        // statements.
                        sqlCommands.Add(cmd);
                    }

                    #region LOG TABLE
                    // One ORDLOG row is written for every message that passed the error-code and
                    // order-type filter, even when the ORD change was skipped, so the log keeps
                    // every reply.
                    cmd = new OleDbCommand("INSERT INTO ORDLOG(TRANSID,LEGNO,ORDERTYPE,QUANTITY,PRICE,LASTEXECQTY,LASTEXECPRICE,PRICECONDITION,TRIGGERPRICE,CHANNEL,ORDERTIME,REMAININGQTY,VENUEERRORMESSAGE,VENUEERRORCODE,DISCLOSEDQUANTITY,ENTERINGUSERCODE,VENUEEXECUTIONID,ECMESSAGECODE,ECMESSAGE,LASTUPDATEDON) VALUES (@TRANSID,@LEGNO,@ORDERTYPE,@QUANTITY,@PRICE,@LASTEXECQTY,@LASTEXECPRICE,@PRICECONDITION,@TRIGGERPRICE,@CHANNEL,@ORDERTIME,@REMAININGQTY,@VENUEERRORMESSAGE,@VENUEERRORCODE,@DISCLOSEDQUANTITY,@ENTERINGUSERCODE,@VENUEEXECUTIONID,@ECMESSAGECODE,@ECMESSAGE,@LASTUPDATEDON)");
                    cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                    // The reply type is logged when it is non-zero; otherwise the order type is
                    // used.
                    cmd.Parameters.AddWithValue("@ORDERTYPE", (OrderStatus.getReplyType() == 0 ? OrderStatus.getOrderType() : OrderStatus.getReplyType()));

                    // How the logged values are chosen: for a fill, QUANTITY is the cumulative
                    // executed quantity and PRICE the average rate. Example: 60 of 100 done at an
                    // average of 10.5, last fill 20 at 10.6, gives 60, 10.5, 20, 10.6. A
                    // confirmation logs all five as 0. Any other reply logs the order quantity,
                    // price and trigger price with zero last-execution values.
                    double dblQty;
                    double dblLastExecQty;
                    double dblLastExecPrice;
                    double dblPrice;
                    double dblTriggerPrice;
                    if (OrderStatus.getReplyType() == 13) // order fill
                    {
                        dblQty = OrderStatus.getExecQty(); // exec qty, used to reduce/increase the allocation in case of cancel
                        dblLastExecQty = OrderStatus.getLastExecQty();
                        dblLastExecPrice = OrderStatus.getLastExecPrice();
                        dblPrice = OrderStatus.getExecAvgRate();
                        dblTriggerPrice = 0;
                    }
                    else if (OrderStatus.getReplyType() == 11) // order confirmation
                    {
                        dblQty = 0;
                        dblLastExecQty = 0;
                        dblLastExecPrice = 0;
                        dblPrice = 0;
                        dblTriggerPrice = 0;
                    }
                    else
                    {
                        dblQty = OrderStatus.getQty();
                        dblLastExecQty = 0;
                        dblLastExecPrice = 0;
                        dblPrice = OrderStatus.getPrice();
                        dblTriggerPrice = OrderStatus.getTriggerPrice();
                    }

                    cmd.Parameters.AddWithValue("@QUANTITY", dblQty);
                    cmd.Parameters.AddWithValue("@PRICE", dblPrice);
                    cmd.Parameters.AddWithValue("@LASTEXECQTY", dblLastExecQty);
                    cmd.Parameters.AddWithValue("@LASTEXECPRICE", dblLastExecPrice);
                    cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                    cmd.Parameters.AddWithValue("@TRIGGERPRICE", dblTriggerPrice);
                    cmd.Parameters.AddWithValue("@CHANNEL", OrderStatus.getChannel());
                    cmd.Parameters.AddWithValue("@ORDERTIME", OrderStatus.getOrderReplyTime());
                    cmd.Parameters.AddWithValue("@REMAININGQTY", OrderStatus.getRemainingQty());
                    // The ?? "" fallbacks keep a null from reaching AddWithValue, because a
                    // parameter whose Value is null is sent without any value.
                    cmd.Parameters.AddWithValue("@VENUEERRORMESSAGE", OrderStatus.getVenueErrorMessage() ?? "");
                    cmd.Parameters.AddWithValue("@VENUEERRORCODE", OrderStatus.getVenueErrorCode() ?? "");
                    cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                    //gracefully handling null objects
                    if (((OMSDTO) OrderStatus).getMisc5() != null)
                        cmd.Parameters.AddWithValue("@VENUEEXECUTIONID", ((OMSDTO) OrderStatus).getMisc5());
                    else
                        cmd.Parameters.AddWithValue("@VENUEEXECUTIONID", "");
                    cmd.Parameters.AddWithValue("@ECMESSAGECODE", OrderStatus.getEcMessageCode() ?? "");
                    cmd.Parameters.AddWithValue("@ECMESSAGE", OrderStatus.getEcMessage() ?? "");
                    // Unlike the ORD timestamp, this one uses the local clock plus
                    // flipBoostCache.LocalTimeDifference.
                    cmd.Parameters.AddWithValue("@LASTUPDATEDON", (DateTime.Now+flipBoostCache.LocalTimeDifference).ToString("yyyy-MM-dd HH:mm:ss:fff"));

                    sqlCommands.Add(cmd);
                    #endregion
                    #endregion
                }

                #region UPDATE OMSID-SLNO IN MESSAGE SL NO TABLE
                // This section runs for every message, including those filtered out above, so each
                // message records its serial number.
                long omsID = 0;
                long slno = 0;
                // A null or non-numeric OMS ID becomes 0, and the row is stored under OMS ID 0.
                long.TryParse(OrderStatus.getOmsID(), out omsID);
                slno = OrderStatus.getMsgSerialNo();

                int RowsCount = 0;
                // The existence check decides between UPDATE and INSERT for this user and OMS. It
                // runs against strUserCode, the value last given to EnteringUserCode.
                OleDbCommand cmdSNo = new OleDbCommand("Select OMSID,Slno From MessageSlNo Where UserCode=@UserCode and OMSID=@OMSID");
                cmdSNo.Parameters.AddWithValue("@Usercode", strUserCode);
                cmdSNo.Parameters.AddWithValue("@OMSID", omsID);
                DataTable SNOTable = database.getDataTable(cmdSNo);
                RowsCount = SNOTable.Rows.Count;
                if (RowsCount > 0)
                {
                    cmd = new OleDbCommand("UPDATE MessageSlNo Set Slno=@Slno Where UserCode=@UserCode and OMSID=@OMSID");
                    cmd.Parameters.AddWithValue("@Slno", OrderStatus.getMsgSerialNo());
                    cmd.Parameters.AddWithValue("@UserCode", strUserCode);
                    // Both branches bind the parsed omsID, which is 0 when the ID was null. The
                    // null case only adds a log line.
                    if (OrderStatus.getOmsID() != null)
                        cmd.Parameters.AddWithValue("@OMSID", omsID);
                    else
                    {
                        Logger.WriteLog("null omsID in update ");
                        cmd.Parameters.AddWithValue("@OMSID", omsID);
                    }
                    sqlCommands.Add(cmd);
                }
                else
                {
                    // First message for this user and OMS: a new MessageSlNo row is created with
                    // the message's serial number.
                    cmd = new OleDbCommand("insert into MessageSlNo(UserCode,Slno,OMSID) Values(@UserCode,@SlNo,@OMSID)");
                    cmd.Parameters.AddWithValue("@UserCode", strUserCode);
                    cmd.Parameters.AddWithValue("@Slno", OrderStatus.getMsgSerialNo());
                    if (OrderStatus.getOmsID() != null)
                        cmd.Parameters.AddWithValue("@OMSID", omsID);
                    else
                    {
                        Logger.WriteLog("null omsID in new ");
                        cmd.Parameters.AddWithValue("@OMSID", omsID);
                    }
                    sqlCommands.Add(cmd);
                }
                #endregion

                #region HACK OF RELEASE THE ALLOCATION VALUE FOR PRETRADECHECK CASE 

                // Runs before the batch is executed, so Trading.BatchOrder.SetCount is called even
                // if the database write below fails. It applies only to NEWORDER_26 orders whose
                // status value is above NEWMSGSENDINGTOEXCHANGE.
                if (OrderStatus.getOrderSubType() == (int)Trading.OrderSubType.NEWORDER_26 && OrderStatus.getOrderStatus() > (int)OrdStatus.NEWMSGSENDINGTOEXCHANGE)
                {
                    FileOrderInfo oFileOrderInfo = new FileOrderInfo();
                    oFileOrderInfo.isExgUpdation = true;
                    oFileOrderInfo.SetGetFileOrderInfo.SetGetInternalId = OrderStatus.getMisc3();//getmisc3 of OMS-4.0 could be treated as InternalId from prior OMS protocols
                    oFileOrderInfo.SetGetFileOrderInfo.SetGetExgErrorCode = OrderStatus.getVenueErrorCode(); // this will lead us to make sure that it is from venue 
                    oFileOrderInfo.SetGetFileOrderInfo.SetGetOMSTransId = OrderStatus.getTransID(); // send the which msg is to be updated 
                    oFileOrderInfo.SetGetFileOrderInfo.SetGetExgTransId = OrderStatus.getOrderID(); // send exgid to make sure that if the full is added or not then we can review 
                    Trading.BatchOrder.SetCount(oFileOrderInfo);
                }

                #endregion 


                // The ORD, ORDLOG and MessageSlNo statements are executed in one executeCommand
                // call. On false, nothing in memory changes, so the same serial number is still
                // expected when the message is retried.
                if (database.executeCommand(sqlCommands))
                {
                    // This field holds the last serial number written across all OMS IDs, while
                    // the dictionary below tracks it per OMS.
                    lngMessageSlNo = OrderStatus.getMsgSerialNo();

                    // The dictionary is updated only after a successful write, and this is the
                    // only place inside message processing that adds new OMS keys.
                    if (m_MessageSlNoDictionary.ContainsKey(omsID))
                    {
                        m_MessageSlNoDictionary[omsID] = slno;
                    }
                    else
                    {
                        m_MessageSlNoDictionary.Add(omsID, slno);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }

        /// <summary>
        /// Applies a product-conversion response to PORTFOLIO. The message's serial number is
        /// compared with the highest SEQUENCENUMBER stored for that OMS and login. Example: stored
        /// 10 and message 11 applies directly, while message 13 fetches the missing range first. A
        /// serial number at or below the stored one is applied directly as well. Errors are logged
        /// and not reported to the caller.
        /// </summary>
        public void UpdatePortfolio(ProductTypeConversionResponseDTO ConversionStatus)
        {
            string StrOmsIDAndLastSlNoString = "";
            DataTable dt;

            // Called outside the try. GetSequenceNo catches its own errors and returns 0, which
            // makes any serial number above 1 take the fetch path.
            long Seqno = GetSequenceNo(ConversionStatus.getOmsID());
            try
            {
                if (ConversionStatus.getMsgSerialNo() > (Seqno + 1))
                {
                    dt = GetSequenceTable();
                    // A failed sequence query returns null here, and the method then returns
                    // without applying anything.
                    if (dt == null) return;
                    // Builds the fetch string. This OMS gets "omsid:stored-(serial+1)|" and every
                    // other OMS gets "omsid:max-0|". Example: stored 10, serial 13, and OMS 2 at 4
                    // gives "1:10-14|2:4-0|", depending on row order.
                    foreach (DataRow rw in dt.Rows)
                    {
                        //omsid : sequenceno-requestedfor
                        if (rw["OMSID"].ToString() == ConversionStatus.getOmsID())
                            StrOmsIDAndLastSlNoString = StrOmsIDAndLastSlNoString + ConversionStatus.getOmsID() + ":" + Seqno + "-" + (ConversionStatus.getMsgSerialNo() + 1) + "|";
                        else
                            StrOmsIDAndLastSlNoString = StrOmsIDAndLastSlNoString + rw["OMSID"].ToString() + ":" + rw["SEQUENCENUMBER"].ToString() + "-0" + "|";
                    }
                    // When there are no portfolio rows yet, the request for this OMS starts from
                    // 0.
                    if (dt.Rows.Count == 0)
                    {
                        StrOmsIDAndLastSlNoString = StrOmsIDAndLastSlNoString + ConversionStatus.getOmsID() + ":" + "0" + "-0" + "|";
                    }
                    // On this path the incoming message is not written by itself; only what the
                    // fetch returns is applied. A null result throws inside the loop and is logged
                    // by the catch below.
                    OMSDTO[] OrderStatusNew = getProductConversionMsgs(0, 0, StrOmsIDAndLastSlNoString);
                    foreach (OMSDTO OStatus in OrderStatusNew)
                    {
                        ProductTypeConversionResponseDTO OSTauts = (ProductTypeConversionResponseDTO)OStatus;
                        // The write result for each fetched message is ignored.
                        UpdateProductConversionMsgs(OSTauts);
                    }
                }
                else
                {
                    UpdateProductConversionMsgs(ConversionStatus);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Replaces the portfolio rows for one conversion. It deletes the rows for both product
        /// types, then inserts the from-side (parent) row and the to-side row. All three statements
        /// go to executeCommand in one call, and its result is returned.
        /// </summary>
        private bool UpdateProductConversionMsgs(ProductTypeConversionResponseDTO ConversionStatus)
        {
            List<OleDbCommand> Qry = new List<OleDbCommand>();

            Qry.Add(CreateDeleteCommands(ConversionStatus));

            Qry.Add(CreateQuery(ConversionStatus, true));

            Qry.Add(CreateQuery(ConversionStatus, false));

            return database.executeCommand(Qry);
        }

        /// <summary>
        /// isParent chooses between the from-side and to-side quantities and values. For the parent
        /// row, PRODUCTTYPE and CONVERTEDTO are both the from product type; for the other row, both
        /// are the to product type. CONVERTEDFROM is always the from type. ENTERINGUSERCODE is
        /// MdiTrading.loginID rather than a value from the message.
        /// </summary>
        private OleDbCommand CreateQuery(ProductTypeConversionResponseDTO ConversionStatus, Boolean isParent)
        {
            OleDbCommand objCmd = new OleDbCommand("INSERT INTO PORTFOLIO(OMSID,SEQUENCENUMBER,ENTERINGUSERCODE," +
            "ORDERINGUSERCODE,SECURITYCODE,INSTRUMENTTYPE,CALLPUT,STYLE,EXPIRATIONDATE,STRIKEPRICE,UNITS,SERIES," +
             "PRODUCTTYPE,CONVERTEDFROM,CONVERTEDTO,VENUECODE,VENUESCRIPCODE,CONVERTEDBUYQTY,CONVERTEDBUYVAL,CONVERTEDSELLQTY," +
             "CONVERTEDSELLVAL,RECEIVEDBUYQTY,RECEIVEDBUYVAL,RECEIVEDSELLQTY,RECEIVEDSELLVAL,CLOSINGRATE) " +
            "VALUES (@OMSID,@SEQUENCENUMBER,@ENTERINGUSERCODE,@ORDERINGUSERCODE,@SECURITYCODE,@INSTRUMENTTYPE,@CALLPUT,@STYLE,"  +
            "@EXPIRATIONDATE,@STRIKEPRICE,@UNITS,@SERIES,@PRODUCTTYPE,@CONVERTEDFROM,@CONVERTEDTO,@VENUECODE,@VENUESCRIPCODE,@CONVERTEDBUYQTY," +
            "@CONVERTEDBUYVAL,@CONVERTEDSELLQTY,@CONVERTEDSELLVAL,@RECEIVEDBUYQTY,@RECEIVEDBUYVAL,@RECEIVEDSELLQTY,@RECEIVEDSELLVAL,@CLOSINGRATE" + ")");
            objCmd.Parameters.AddWithValue("@OMSID", ConversionStatus.getOmsID());
            // The message serial number is stored as SEQUENCENUMBER, which GetSequenceNo and
            // GetSequenceTable later read back as the high-water mark.
            objCmd.Parameters.AddWithValue("@SEQUENCENUMBER", ConversionStatus.getMsgSerialNo());
            objCmd.Parameters.AddWithValue("@ENTERINGUSERCODE", MdiTrading.loginID);
            objCmd.Parameters.AddWithValue("@ORDERINGUSERCODE", ConversionStatus.getOrderingUserCode());
            objCmd.Parameters.AddWithValue("@SECURITYCODE", ConversionStatus.getSecurityCode());
            objCmd.Parameters.AddWithValue("@INSTRUMENTTYPE", ConversionStatus.getInstrumentType());
            objCmd.Parameters.AddWithValue("@CALLPUT", ConversionStatus.getCallPut());
            objCmd.Parameters.AddWithValue("@STYLE", ConversionStatus.getStyle());
            objCmd.Parameters.AddWithValue("@EXPIRATIONDATE", ConversionStatus.getExpirationDate());
            objCmd.Parameters.AddWithValue("@STRIKEPRICE", ConversionStatus.getStrikePrice());
            objCmd.Parameters.AddWithValue("@UNITS", ConversionStatus.getUnits());
            objCmd.Parameters.AddWithValue("@SERIES", ConversionStatus.getSeries());
            objCmd.Parameters.AddWithValue("@PRODUCTTYPE", isParent?ConversionStatus.getFromProductType():ConversionStatus.getToProductType());
            objCmd.Parameters.AddWithValue("@CONVERTEDFROM", ConversionStatus.getFromProductType());
            objCmd.Parameters.AddWithValue("@CONVERTEDTO", isParent?ConversionStatus.getFromProductType():ConversionStatus.getToProductType());
            objCmd.Parameters.AddWithValue("@VENUECODE", ConversionStatus.getVenueCode());
            objCmd.Parameters.AddWithValue("@VENUESCRIPCODE", ConversionStatus.getVenueScripCode());
            objCmd.Parameters.AddWithValue("@CONVERTEDBUYQTY", isParent ? ConversionStatus.getFrmConvertedBuyQty() : ConversionStatus.getToConvertedBuyQty());
            objCmd.Parameters.AddWithValue("@CONVERTEDBUYVAL", isParent ? ConversionStatus.getFrmConvertedBuyVal() : ConversionStatus.getToConvertedBuyVal());
            objCmd.Parameters.AddWithValue("@CONVERTEDSELLQTY", isParent ? ConversionStatus.getFrmConvertedSellQty() : ConversionStatus.getToConvertedSellQty());
            objCmd.Parameters.AddWithValue("@CONVERTEDSELLVAL", isParent ? ConversionStatus.getFrmConvertedSellVal() : ConversionStatus.getToConvertedSellVal());
            objCmd.Parameters.AddWithValue("@RECEIVEDBUYQTY", isParent ? ConversionStatus.getFrmReceivedBuyQty() : ConversionStatus.getToReceivedBuyQty());
            objCmd.Parameters.AddWithValue("@RECEIVEDBUYVAL", isParent ? ConversionStatus.getFrmReceivedBuyVal() : ConversionStatus.getToReceivedBuyVal());
            objCmd.Parameters.AddWithValue("@RECEIVEDSELLQTY", isParent ? ConversionStatus.getFrmReceivedSellQty() : ConversionStatus.getToReceivedSellQty());
            objCmd.Parameters.AddWithValue("@RECEIVEDSELLVAL", isParent ? ConversionStatus.getFrmReceivedSellVal() : ConversionStatus.getToReceivedSellVal());
            objCmd.Parameters.AddWithValue("@CLOSINGRATE", ConversionStatus.getClosingRate());
            return objCmd;
        }

        /// <summary>
        /// The delete matches on OMS ID, login, ordering user, venue, venue scrip and either of the
        /// two product types, which are the same keys the two inserts write.
        /// </summary>
        private OleDbCommand CreateDeleteCommands(ProductTypeConversionResponseDTO ConversionStatus)
        {
            OleDbCommand Qry = new OleDbCommand("DELETE FROM PORTFOLIO WHERE OMSID=@OMSID AND ENTERINGUSERCODE=@ENTERINGUSERCODE " +
                "AND ORDERINGUSERCODE=@ORDERINGUSERCODE AND VENUECODE=@VENUECODE AND VENUESCRIPCODE=@VENUESCRIPCODE AND PRODUCTTYPE IN (@FROMPRODUCT,@TOPRODUCT)");
            Qry.Parameters.AddWithValue("@OMSID", ConversionStatus.getOmsID());
            Qry.Parameters.AddWithValue("@ENTERINGUSERCODE", MdiTrading.loginID);
            Qry.Parameters.AddWithValue("@ORDERINGUSERCODE", ConversionStatus.getOrderingUserCode());
            Qry.Parameters.AddWithValue("@VENUECODE", ConversionStatus.getVenueCode());
            Qry.Parameters.AddWithValue("@VENUESCRIPCODE", ConversionStatus.getVenueScripCode());
            Qry.Parameters.AddWithValue("@FROMPRODUCT", ConversionStatus.getFromProductType());//15-07-2014
            Qry.Parameters.AddWithValue("@TOPRODUCT", ConversionStatus.getToProductType());//15-07-2014

            return Qry;
        }

        /// <summary>
        /// Returns the highest SEQUENCENUMBER for the OMS and current login. IIF turns an empty
        /// result or a non-positive maximum into 0. Any exception also gives 0.
        /// </summary>
        public long GetSequenceNo(string OmsId)
        {
            long Sequence = 0;
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT IIF(max(SEQUENCENUMBER)>0,max(SEQUENCENUMBER),0) AS MAXIMUM FROM PORTFOLIO WHERE OMSID=@OMSID AND ENTERINGUSERCODE=@ENTERINGUSERCODE");
                cmd.Parameters.AddWithValue("@OMSID", OmsId);
                cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", MdiTrading.loginID);
                Sequence = database.getSingleLong(cmd);

            }
            catch
            {
                //Ignore
            }
            return Sequence;
        }

        /// <summary>
        /// Returns one row per OMS with its highest SEQUENCENUMBER for the current login. On any
        /// exception it returns null, which UpdatePortfolio treats as a reason to stop.
        /// </summary>
        private DataTable GetSequenceTable()
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT MAX(SEQUENCENUMBER) AS SEQUENCENUMBER , OMSID,ENTERINGUSERCODE FROM PORTFOLIO WHERE ENTERINGUSERCODE=@ENTERINGUSERCODE " +
                    " GROUP BY OMSID,ENTERINGUSERCODE");
                cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", MdiTrading.loginID);
                return database.getDataTable(cmd);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces every ORD row flagged EXPIRY=1 with the rows of the given table, each inserted
        /// with EXPIRY set to 1. The DELETE and all inserts go to executeCommand in one call. An
        /// exception, including a null table, is logged and returns false.
        /// </summary>
        public bool InsertExpiryPositions(DataTable OrdDataTable)
        {
            try
            {
                List<OleDbCommand> sqlCommands = new List<OleDbCommand>();
                // Only rows with EXPIRY=1 are removed, so ordinary order rows in ORD stay.
                OleDbCommand cmd=new OleDbCommand("DELETE FROM ORD WHERE EXPIRY=1");
                sqlCommands.Add(cmd);
                foreach (DataRow rw in OrdDataTable.Rows)
                {
                    cmd = new OleDbCommand("INSERT INTO ORD(TRANSID,LEGNO,ORDERID,ORDERTYPE,BUYORSELL,QUANTITY,PRICE,STATUS,EXECQTY,EXECAVGRATE,ORDERINGUSERCODE" +
",ORDERINGACCOUNTID,PRODUCTTYPE,SEGMENT,VENUECODE,PRICECONDITION,SECURITYCODE,INSTRUMENTTYPE,SERIES,STRIKEPRICE,EXPIRATIONDATE,CALLPUT,STYLE,IOC" +
",DISCLOSEDQUANTITY,TRIGGERPRICE,PENDINGMODIFY,MARKETPHASE,ORDERREPLYTIME,CURRENCYCODE,CHANNEL,TIFCD,TIFDATE,CUSTODIANID,REDUCEDQTY,ANYWHEREORDER" +
",ENTERINGUSERCODE,ENTERINGACCOUNTID,VENUESCRIPCODE,BOOKEDPRICE,EXTERNALTRANSID,MISC3,MISC4,ORDERSUBTYPE,ORDERSOURCE,UNITS,CLOSINGRATE,LOTSIZE" +
",PRICENUM,PRICEDEN,GENNUM,GENDEN,PURCHASETYPE,DEPOSITORYSETTLEMENT,DPID,DPCLIENTCODE,ORDERINGUSERCODE2,ORDERINGUSERCODE3,FOLIONO,MOH,PROCLIENT,EXPIRY" + ")" +
"VALUES(@TRANSID,@LEGNO,@ORDERID,@ORDERTYPE,@BUYORSELL,@QUANTITY,@PRICE,@STATUS,@EXECQTY,@EXECAVGRATE,@ORDERINGUSERCODE,@ORDERINGACCOUNTID,@PRODUCTTYPE,@SEGMENT,@VENUECODE,@PRICECONDITION" +
",@SECURITYCODE,@INSTRUMENTTYPE,@SERIES,@STRIKEPRICE,EXPIRATIONDATE,@CALLPUT,@STYLE,@IOC,@DISCLOSEDQUANTITY,@TRIGGERPRICE,@PENDINGMODIFY,@MARKETPHASE,@ORDERREPLYTIME" +
",@CURRENCYCODE,@CHANNEL,@TIFCD,@TIFDATE,@CUSTODIANID,@REDUCEDQTY,@ANYWHEREORDER,@ENTERINGUSERCODE,@ENTERINGACCOUNTID,@VENUESCRIPCODE,@BOOKEDPRICE" +
",@EXTERNALTRANSID,@MISC3,@MISC4,@ORDERSUBTYPE,@ORDERSOURCE,@UNITS,@CLOSINGRATE,@LOTSIZE,@PRICENUM,@PRICEDEN,@GENNUM,@GENDEN,@PURCHASETYPE,@DEPOSITORYSETTLEMENT,@DPID" +
",@DPCLIENTCODE,@ORDERINGUSERCODE2,@ORDERINGUSERCODE3,@FOLIONO,@MOH,@PROCLIENT,@EXPIRY"+ ")");
                    // Source column names are in mixed case. GetVal returns the raw cell value, or
                    // "" when a column is missing or DBNull, so the inserted type follows the
                    // source column.
                    cmd.Parameters.AddWithValue("@TRANSID", GetVal(rw, "TransID", OrdDataTable));
                    cmd.Parameters.AddWithValue("@LEGNO", GetVal(rw, "LegNo", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERID", GetVal(rw, "OrderID", OrdDataTable).ToString());
                    // Fields with no source column in this table get fixed values: 0 for
                    // ORDERTYPE, PENDINGMODIFY, MARKETPHASE and ANYWHEREORDER, and "" for the
                    // account and currency fields.
                    cmd.Parameters.AddWithValue("@ORDERTYPE", 0);
                    cmd.Parameters.AddWithValue("@BUYORSELL", GetVal(rw, "BuyorSell", OrdDataTable));
                    cmd.Parameters.AddWithValue("@QUANTITY", GetVal(rw, "Quantity", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PRICE", GetVal(rw, "Price", OrdDataTable));
                    cmd.Parameters.AddWithValue("@STATUS", GetVal(rw, "Status", OrdDataTable));
                    cmd.Parameters.AddWithValue("@EXECQTY", GetVal(rw, "ExecQty", OrdDataTable));
                    cmd.Parameters.AddWithValue("@EXECAVGRATE", GetVal(rw, "ExecAvgRate", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", GetVal(rw, "OrderingUserCode", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERINGACCOUNTID", "");
                    cmd.Parameters.AddWithValue("@PRODUCTTYPE", GetVal(rw, "ProductType", OrdDataTable));
                    cmd.Parameters.AddWithValue("@SEGMENT", GetVal(rw, "Segment", OrdDataTable));
                    cmd.Parameters.AddWithValue("@VENUECODE", GetVal(rw, "VenueCode", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PRICECONDITION", GetVal(rw, "PriceCondition", OrdDataTable));
                    cmd.Parameters.AddWithValue("@SECURITYCODE", GetVal(rw, "SecurityCode", OrdDataTable));
                    cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", GetVal(rw, "InstrumentType", OrdDataTable));
                    cmd.Parameters.AddWithValue("@SERIES", GetVal(rw, "Series", OrdDataTable));
                    cmd.Parameters.AddWithValue("@STRIKEPRICE", GetVal(rw, "StrikePrice", OrdDataTable));
                    cmd.Parameters.AddWithValue("@EXPIRATIONDATE", GetVal(rw, "ExpirationDate", OrdDataTable));
                    cmd.Parameters.AddWithValue("@CALLPUT", GetVal(rw, "CallPut", OrdDataTable));
                    cmd.Parameters.AddWithValue("@STYLE", GetVal(rw, "Style", OrdDataTable));
                    cmd.Parameters.AddWithValue("@IOC", GetVal(rw, "IOC", OrdDataTable));
                    cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", GetVal(rw, "DisclosedQuantity", OrdDataTable));
                    cmd.Parameters.AddWithValue("@TRIGGERPRICE", GetVal(rw, "TriggerPrice", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PENDINGMODIFY", 0);
                    cmd.Parameters.AddWithValue("@MARKETPHASE", 0);
                    cmd.Parameters.AddWithValue("@ORDERREPLYTIME", GetVal(rw, "OrderReplyTime", OrdDataTable));
                    cmd.Parameters.AddWithValue("@CURRENCYCODE", "");
                    cmd.Parameters.AddWithValue("@CHANNEL", GetVal(rw, "Channel", OrdDataTable));
                    cmd.Parameters.AddWithValue("@TIFCD", GetVal(rw, "TIFCD", OrdDataTable));
                    cmd.Parameters.AddWithValue("@TIFDATE", GetVal(rw, "TIFDATE", OrdDataTable));
                    cmd.Parameters.AddWithValue("@CUSTODIANID", GetVal(rw, "CUSTODIANID", OrdDataTable));
                    cmd.Parameters.AddWithValue("@REDUCEDQTY", GetVal(rw, "ReducedQty", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ANYWHEREORDER", 0);
                    cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", GetVal(rw, "EnteringUserCode", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ENTERINGACCOUNTID", "");
                    cmd.Parameters.AddWithValue("@VENUESCRIPCODE", GetVal(rw, "VenueScripCode", OrdDataTable));
                    cmd.Parameters.AddWithValue("@BOOKEDPRICE", GetVal(rw, "BookedPrice", OrdDataTable));
                    cmd.Parameters.AddWithValue("@EXTERNALTRANSID", GetVal(rw, "EXTERNALTRANSID", OrdDataTable));
                    cmd.Parameters.AddWithValue("@MISC3", GetVal(rw, "MISC3", OrdDataTable));
                    cmd.Parameters.AddWithValue("@MISC4", GetVal(rw, "MISC4", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERSUBTYPE", GetVal(rw, "ORDERSUBTYPE", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERSOURCE", GetVal(rw, "ORDERSOURCE", OrdDataTable));
                    cmd.Parameters.AddWithValue("@UNITS", GetVal(rw, "Units", OrdDataTable));
                    cmd.Parameters.AddWithValue("@CLOSINGRATE", GetVal(rw, "CLOSINGRATE", OrdDataTable));
                    // LOTSIZE is read from the source column MARKETLOT, and PROCLIENT further down
                    // from CLIENTTYPE.
                    cmd.Parameters.AddWithValue("@LOTSIZE", GetVal(rw, "MARKETLOT", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PRICENUM", GetVal(rw, "PRICENUM", OrdDataTable).ToString());
                    cmd.Parameters.AddWithValue("@PRICEDEN", GetVal(rw, "PRICEDEN", OrdDataTable));
                    cmd.Parameters.AddWithValue("@GENNUM", GetVal(rw, "GENNUM", OrdDataTable));
                    cmd.Parameters.AddWithValue("@GENDEN", GetVal(rw, "GENDEN", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PURCHASETYPE", GetVal(rw, "PURCHASETYPE", OrdDataTable));
                    cmd.Parameters.AddWithValue("@DEPOSITORYSETTLEMENT", GetVal(rw, "DEPOSITORYSETTLEMENT", OrdDataTable));
                    cmd.Parameters.AddWithValue("@DPID", GetVal(rw, "DPID", OrdDataTable));
                    cmd.Parameters.AddWithValue("@DPCLIENTCODE", GetVal(rw, "DPCLIENTCODE", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE2", GetVal(rw, "ORDERINGUSERCODE2", OrdDataTable));
                    cmd.Parameters.AddWithValue("@ORDERINGUSERCODE3", GetVal(rw, "ORDERINGUSERCODE3", OrdDataTable));
                    cmd.Parameters.AddWithValue("@FOLIONO", GetVal(rw, "FOLIONO", OrdDataTable));
                    cmd.Parameters.AddWithValue("@MOH", GetVal(rw, "MOH", OrdDataTable));
                    cmd.Parameters.AddWithValue("@PROCLIENT", GetVal(rw, "CLIENTTYPE", OrdDataTable));
                    // The EXPIRY flag is set on every inserted row, which lets the next call
                    // delete exactly these rows.
                    cmd.Parameters.AddWithValue("@EXPIRY", 1);
                    sqlCommands.Add(cmd);
                }
                return database.executeCommand(sqlCommands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }
        /// <summary>
        /// Returns the cell value unchanged, with no conversion, when the column exists and is not
        /// DBNull. Otherwise it returns an empty string, so callers always get a non-null object
        /// they can call ToString on.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val=null;
            string defaultstring = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                val = rw[fieldName];
            }
            else
                val = defaultstring;
            return val;
        }
        /// <summary>
        /// Returns the cell parsed as an int, or 0 when the column is missing, DBNull or not an
        /// integer. For example "42" gives 42, while "42.0" gives 0.
        /// </summary>
        private int GetintVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            int val = 0;
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                int.TryParse(rw[fieldName].ToString(), out val);
            }
            return val;
        }
        private decimal GetdecimalVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            decimal val = 0;
            // A missing column, DBNull or text that does not parse as a decimal all give 0.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                // decimal.TryParse uses the current culture, so "12.50" gives 12.50 where the
                // period is the decimal separator.
                decimal.TryParse(rw[fieldName].ToString(), out val);
            }
            return val;
        }

    }
}
