/*
 * Records application messages and reads them and exchange messages from a Jet OLE DB database
 * whose connection is set up in the constructor. insertMessage puts a message on a static queue
 * and wakes or starts a background thread, and MessageQProcessor writes the queued messages one at
 * a time into the Message table. The query methods append optional VENUECODE, SYMBOL and
 * SHORTDESCRIPTION filters to a SELECT over ExchangeMessages. Errors are logged, and most methods
 * turn them into a false or null result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using OnlineClientReports.DataBase;
using flipBoost.FBLogging;

namespace flipBoost.Cache
{
    public partial class Message
    {
        /// <summary>
        /// Static, so every Message instance shares this one queue; all access to it goes through
        /// Monitor on the queue object.
        /// </summary>
        private static Queue<Trading.MsgStruct> MessageQ = new Queue<Trading.MsgStruct>();
        /// <summary>
        /// Created in the constructor but not started there; an unstarted thread reports IsAlive as
        /// false, so the first insertMessage call replaces it with a new thread and starts that
        /// one.
        /// </summary>
        private Thread messageQProcessorThread;

        internal OledbDatabse database = new OledbDatabse();

        public Message(string DatabaseFilePath,string UserName,string Password)
        {
            messageQProcessorThread = new Thread(new ThreadStart(MessageQProcessor));
            messageQProcessorThread.IsBackground = true;

            database.SetConnectionString("Microsoft.Jet.OLEDB.4.0", UserName, Password, DatabaseFilePath, "ReadWrite");
            
        }

        /// <summary>
        /// Both deletes go to executeCommand as one list, the ExchangeMessages delete first; a
        /// failure is only logged, so callers get no signal that the tables were not emptied.
        /// </summary>
        internal void RefreshMessageDB()
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                OleDbCommand cmd = new OleDbCommand("Delete from ExchangeMessages");
                commands.Add(cmd);
                cmd = new OleDbCommand("Delete from Message");
                commands.Add(cmd);
                database.executeCommand(commands);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Runs forever on a background thread, so it does not keep the process alive. When the
        /// queue is empty it releases the lock and sleeps with no timeout. Only an Interrupt from
        /// insertMessage ends that sleep, by throwing ThreadInterruptedException, which is caught
        /// below so the loop checks the queue again.
        /// </summary>
        private void MessageQProcessor()
        {
            while (true)
            {

                try
                {

                    // The lock is held across the database insert, so an insertMessage call waits
                    // until the current row has been written.
                    Monitor.Enter(MessageQ);
                    if (MessageQ.Count < 1)
                    {
                        Monitor.Exit(MessageQ);
                        Thread.Sleep(Timeout.Infinite);
                    }

                    // Peek first, then dequeue once the insert has been attempted. A message whose
                    // insert fails is logged and dropped, so later messages are not blocked.
                    Trading.MsgStruct msg = MessageQ.Peek();
                    insertMessageToDatabase(msg);
                    MessageQ.Dequeue();
                    Monitor.Exit(MessageQ);

                }

                catch (ThreadInterruptedException)
                {
                    Logger.WriteLog("Thread Interrupt");
                }
                catch (Exception ex)
                {
                    Monitor.Exit(MessageQ);
                    Logger.WriteErrorLog(ex);
                }

            }
        }



        public bool insertMessage(Trading.MsgStruct msg)
        {
            try
            {
                // The enqueue is done under the same lock the processor uses, so the processor
                // never reads the queue while it is being changed.
                Monitor.Enter(MessageQ);
                MessageQ.Enqueue(msg);
                Monitor.Exit(MessageQ);

                // A live thread is assumed to be asleep on an empty queue, and the interrupt wakes
                // it. A dead or never-started thread is replaced by a new one, which drains
                // whatever is queued.
                if (messageQProcessorThread.IsAlive)
                { messageQProcessorThread.Interrupt(); }
                else
                {
                    messageQProcessorThread = new Thread(new ThreadStart(MessageQProcessor));
                    messageQProcessorThread.IsBackground = true;
                    messageQProcessorThread.Start();
                }
                
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;

            }
            return true;
        }

        /// <summary>
        /// Returns every ExchangeMessages column for rows that match the filters, or null after
        /// logging an error.
        /// </summary>
        public System.Data.DataTable GetExchageMessageFromDB(string Exchange, string Symbol, string ShortDesc)
        {


            try
            {
                OleDbCommand cmd = new OleDbCommand();
                string commandString = "SELECT * FROM ExchangeMessages where";
                // This condition is always true, so each optional filter below can be appended
                // with AND whether or not an earlier one was added.
                commandString += "'A'='A'";
                // A value of "ALL" or the empty string skips the filter. A null value does not
                // skip it and is bound as the empty string. OLE DB binds parameters by position,
                // so the AddWithValue calls must stay in the same order as their placeholders in
                // the text.
                if ((Exchange != "ALL") && (Exchange != ""))
                {
                    commandString += " AND VENUECODE=@VENUECODE";
                    cmd.Parameters.AddWithValue("@VENUECODE", Exchange ?? string.Empty);
                }
                if ((Symbol != "ALL") && (Symbol != ""))
                {
                    commandString += " AND SYMBOL=@SYMBOL";
                    cmd.Parameters.AddWithValue("@SYMBOL", Symbol ?? string.Empty);
                }
                // Unlike the other two filters, this one is skipped on null rather than on the
                // empty string, so an empty ShortDesc adds a filter for empty descriptions.
                if ((ShortDesc != "ALL") && (ShortDesc != null))
                {
                    commandString += " AND SHORTDESCRIPTION=@SHORTDESCRIPTION";
                    cmd.Parameters.AddWithValue("@SHORTDESCRIPTION", ShortDesc);
                }
                cmd.CommandText = commandString;

                DataTable dt = database.getDataTable(cmd);

                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return null;
            }

        }

        /// <summary>
        /// Lists the distinct symbols, narrowed to one venue unless Exchange is "ALL" or empty;
        /// returns null after logging an error.
        /// </summary>
        public System.Data.DataTable GetSymbol(string Exchange)
        {
            

            try
            {
                OleDbCommand cmd = new OleDbCommand();
                string commandString = "SELECT DISTINCT SYMBOL FROM ExchangeMessages WHERE";
                commandString += "'A'='A'";
                if ((Exchange != "ALL") && (Exchange != ""))
                {
                    commandString += " AND VENUECODE=@VENUECODE";
                    cmd.Parameters.AddWithValue("@VENUECODE", Exchange ?? string.Empty);
                }
                cmd.CommandText = commandString;
                DataTable dt = database.getDataTable(cmd);

                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return null;
            }

        }

        /// <summary>
        /// Lists the distinct short descriptions for the venue and symbol filters, which are
        /// skipped on "ALL" or empty just as in GetExchageMessageFromDB.
        /// </summary>
        public System.Data.DataTable GetShortDescription(string Exchange, string Symbol)
        {
            

            try
            {
                OleDbCommand cmd = new OleDbCommand();
                string commandString = "SELECT DISTINCT SHORTDESCRIPTION FROM ExchangeMessages WHERE";
                commandString += "'A'='A'";
                if ((Exchange != "ALL") && (Exchange != ""))
                {
                    commandString += " AND VENUECODE=@VENUECODE";
                    cmd.Parameters.AddWithValue("@VENUECODE", Exchange ?? string.Empty);
                }
                if ((Symbol != "ALL") && (Symbol != ""))
                {
                    commandString += " AND SYMBOL=@SYMBOL";
                    cmd.Parameters.AddWithValue("@SYMBOL", Symbol ?? string.Empty);
                }
                cmd.CommandText = commandString;
                DataTable dt = database.getDataTable(cmd);

                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return null;
            }

        }


        /// <summary>
        /// All seven values are bound as given, in the same order as the column list, because OLE
        /// DB matches parameters by position. Returns false after logging if the insert throws.
        /// </summary>
        public bool insertExchangeMessagesToDB(string Time, string Exchange, string Symbol, string Type, string ShortDesc, string DetDescr,string BMdate)
        {
            try
            {

                OleDbCommand command = new OleDbCommand("INSERT INTO ExchangeMessages(MESSAGETIME,VENUECODE,SYMBOL,MESSAGETYPE,SHORTDESCRIPTION,DETAILS,BMDATE)VALUES(@MESSAGETIME,@VENUECODE,@SYMBOL,@MESSAGETYPE,@SHORTDESCRIPTION,@DETAILS,@BMDATE)");

                command.Parameters.AddWithValue("@MESSAGETIME", Time);
                command.Parameters.AddWithValue("@VENUECODE", Exchange);
                command.Parameters.AddWithValue("@SYMBOL", Symbol);
                command.Parameters.AddWithValue("@MESSAGETYPE", Type);
                command.Parameters.AddWithValue("@SHORTDESCRIPTION", ShortDesc);
                command.Parameters.AddWithValue("@DETAILS", DetDescr);
                command.Parameters.AddWithValue("@BMDATE", BMdate);
                database.executeCommand(command);

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;

            }


        }

        /// <summary>
        /// Returns false instead of throwing, so the processor loop logs the failure and moves on
        /// to the next message.
        /// </summary>
        private bool insertMessageToDatabase(Trading.MsgStruct msg)
        {
            try
            {

                OleDbCommand command = new OleDbCommand("INSERT INTO MESSAGE(MessageTitle,Message,MessageTime)VALUES(@MessageTitle,@Message,@MessageTime)");

                command.Parameters.AddWithValue("@MessageTitle", msg.MsgTitle);
                command.Parameters.AddWithValue("@Message", msg.Msg);
                command.Parameters.AddWithValue("@MessageTime", msg.Time);
                database.executeCommand(command);

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;

            }


        }



        /// <summary>
        /// Reads every Message row when msgtype is "ALL" in any letter case, and otherwise only the
        /// rows whose MessageTitle equals msgtype. Unlike the other readers, it logs and then
        /// rethrows errors, including the one raised when msgtype is null.
        /// </summary>
        public List<Trading.MsgStruct> GetMessages(string msgtype)
        {
            List<Trading.MsgStruct> msgs = new List<Trading.MsgStruct>();

            try
            {

                OleDbCommand command = new OleDbCommand("SELECT MessageTitle,Message,MessageTime From Message ");

                if (!msgtype.ToUpper().Equals("ALL"))
                {
                    command.CommandText+= " WHERE MessageTitle=@MessageTitle";
                    command.Parameters.AddWithValue("@MessageTitle", msgtype);
                }

                // The using block disposes of the reader even if a GetString call throws partway
                // through the rows.
                using (OleDbDataReader reader = database.getDataReader(command))
                {
                    while (reader.Read())
                    {
                        Trading.MsgStruct msg = new Trading.MsgStruct();

                        msg.MsgTitle = reader.GetString(reader.GetOrdinal("MessageTitle"));
                        msg.Msg = reader.GetString(reader.GetOrdinal("Message"));
                        msg.Time = reader.GetString(reader.GetOrdinal("MessageTime"));

                        msgs.Add(msg);
                    }

                }


                return msgs;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Delegates to the database helper and returns its result; the name passed is forwarded
        /// unchanged.
        /// </summary>
        internal bool CompactAccessDB()
        {
            
            return database.CompactAccessDB("flipMessages");
        }
    }
}
