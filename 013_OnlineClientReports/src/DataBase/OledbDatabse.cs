/*
 * Runs OLE DB queries, commands and transactions against one database, and can compact an Access
 * file in place. A connection string must be set first, either through SetConnectionString or the
 * ConnectionString setter. Each operation then opens its own connection through getNewConnection,
 * so no connection is shared between calls. The single-command methods let exceptions reach the
 * caller. bulkUpdate and the list overload of executeCommand log the error, roll back and return
 * false. CompactAccessDB rebuilds the file through the JRO COM engine and replaces the file path
 * that SetConnectionString recorded.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using flipBoost.FBLogging;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace OnlineClientReports.DataBase
{
    public class OledbDatabse
    {
        /// <summary>
        /// The timeout is in seconds, because that is how OleDbCommand.CommandTimeout measures it.
        /// Every method that sets a timeout uses this value.
        /// </summary>
        const int commandTimeOut = 25000;
        /// <summary>
        /// database_filename is set only by SetConnectionString and is read only by
        /// CompactAccessDB. connection_string is read by getNewConnection and by the compaction
        /// source.
        /// </summary>
        string database_filename, connection_string;
        public string ConnectionString
        {
            // This setter replaces the whole connection string but leaves database_filename
            // unchanged, so a later compaction still uses the path from the last
            // SetConnectionString call.
            set { connection_string = value; }
        }
       public void SetConnectionString(string Provider, string UserID, string Password, string DatabaseName,string Mode)
        {
            StringBuilder strAppName = new StringBuilder ();
            // The password is wrapped in double quotes inside the string. The other values are
            // inserted as given.
            strAppName.AppendFormat("Provider={0};Password=\"{1}\";User ID={2};Data Source={3};Mode={4}", Provider, Password, UserID, DatabaseName, Mode);
            connection_string = strAppName.ToString();
            // DatabaseName is used as the Data Source and is also kept as the file path that
            // CompactAccessDB deletes and replaces.
            database_filename = DatabaseName;
            
         }

       public OleDbConnection getNewConnection()
        {
            // The connection is returned already open. The caller owns it and must dispose it, or
            // must hand it to a reader that closes it.
            OleDbConnection connection = new OleDbConnection(connection_string);
            connection.Open();
            return connection;
        }

        public DataSet getDataSet(OleDbCommand command, string TableName)
        {
            DataSet dataSet = new DataSet();
            using (OleDbConnection connection = getNewConnection())
            {
                // The adapter reuses the command, so the connection and timeout set on the next
                // lines apply when Fill runs. Fill leaves the open connection alone, and the using
                // block closes it afterwards.
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandTimeout = commandTimeOut;
                adapter.Fill(dataSet, TableName);
            }
           

            // The DataSet is disconnected, so it stays usable after the connection has been
            // disposed.
            return dataSet;
        }

        public DataTable getDataTable(OleDbCommand command)
        {

            DataSet dataSet = new DataSet();
            using (OleDbConnection connection = getNewConnection())
            {
                
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                command.Connection = connection;
                command.CommandTimeout = commandTimeOut;
                adapter.Fill(dataSet, "Table");
            }
            // Fill stored the result under the name "Table", which makes it the first table in the
            // set.
            return dataSet.Tables[0];
        }

        /// <summary>
        /// The connection opened here is never closed in this method. The reader closes it when
        /// the caller closes or disposes the reader.
        /// </summary>
        public OleDbDataReader getDataReader(OleDbCommand command)
        {
          

                // The command keeps this open connection after the method returns. The connection
                // is closed only through the reader.
                command.Connection = getNewConnection();
               
                command.CommandType = CommandType.Text;
                command.CommandTimeout = commandTimeOut;
                OleDbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
           
            return reader;
        }

        public string getSingleString(OleDbCommand command)
        {
          

                object value;

                using (OleDbConnection connection = getNewConnection())
                {
                    
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandTimeout = commandTimeOut;
                    value = command.ExecuteScalar();
                }
                // An ExecuteScalar result of DBNull becomes an empty string. When there are no
                // rows, ExecuteScalar returns null, and the cast passes that null back.
                if (value != System.DBNull.Value)
                    return (string)value;
          
            return "";
        }

        public long getSingleLong(OleDbCommand command)
        {
            

                object value;

                using (OleDbConnection connection = getNewConnection())
                {
                   
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandTimeout = commandTimeOut;
                    value  = command.ExecuteScalar();
                }
                // When the query returns no rows, ExecuteScalar gives null, which this method
                // reports as -1. Any other value is parsed from its string form, so 42 or "42"
                // both give 42.
                if (value == null)
                    return -1;
                return long.Parse(value.ToString());
         
           
        }

        public int executeCommand(OleDbCommand command)
        {
            int result = 0;
            using (OleDbConnection connection = getNewConnection())
            {
                
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandTimeout = commandTimeOut;
                // A parameter whose Value is null is not sent as SQL NULL by ADO.NET, so each one
                // is set to DBNull.Value before the command runs.
                foreach (OleDbParameter parameter in command.Parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                // Returns the number of rows affected as reported by ExecuteNonQuery.
                result = command.ExecuteNonQuery();
            }
            return result;
        }

        public  bool IsTableExist(string strTable)
        {
            bool result = false;
            using (OleDbConnection dsnConnection = getNewConnection())
            {
           
           
                // The restriction array filters on catalog, schema, table name and table type in
                // that order. The type "TABLE" limits matches to ordinary tables, so views with
                // the same name return false.
                DataTable datatbl =  dsnConnection.GetOleDbSchemaTable
                    (OleDbSchemaGuid.Tables, new object[] { null, null, strTable, "TABLE" });


                if (datatbl.Rows.Count > 0)
                {
                    result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// First executes DELETE command. Then transfers records to table using INSERT command. Then executes UPDATE command
        /// Uses transaction and rollbacks on exception.
        /// </summary>
        public bool bulkUpdate(string SelectQuery,OleDbCommand deleteCommand, OleDbCommand  insertCommand, OleDbCommand  updateCommand,DataTable dt)
        {
            using (OleDbConnection dsnConnection = getNewConnection())
            {
                // The delete, insert and update steps share this transaction, so a failure at any
                // step rolls back the earlier steps too.
                using (OleDbTransaction transaction = dsnConnection.BeginTransaction())
                {
                    try
                    {
                        deleteCommand.Connection = dsnConnection;
                        deleteCommand.Transaction = transaction;

                        deleteCommand.CommandTimeout = commandTimeOut;
                        deleteCommand.ExecuteNonQuery();
                        // SelectQuery is used only to build the adapter. The rows come from dt and
                        // are never read from the database.
                        OleDbDataAdapter daFeed = new OleDbDataAdapter(SelectQuery, dsnConnection);
                        insertCommand.Connection = dsnConnection;
                        insertCommand.Transaction = transaction;
                        daFeed.InsertCommand = insertCommand;

                        dt.CaseSensitive = false;

                        // Update picks a command for each row by its RowState. Only InsertCommand
                        // is assigned here, so rows in the Added state are the ones sent through
                        // insertCommand.
                        daFeed.Update(dt);
                        
                        updateCommand.Connection = dsnConnection;
                        updateCommand.CommandType = CommandType.Text;

                        updateCommand.CommandTimeout = commandTimeOut;


                        updateCommand.Transaction = transaction;
                        // This update runs after the inserts, so it sees the newly inserted rows
                        // within the same transaction.
                        updateCommand.ExecuteNonQuery();

                        transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteErrorLog(ex);
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }   


        /// <summary>
        /// Executes list of commands in sequence. Uses transaction.
        /// </summary>
        public bool executeCommand(List<OleDbCommand> commands)
        {
            using (OleDbConnection connection = getNewConnection())
            {
                using (OleDbTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Commands run in list order, and each command text is logged before it
                        // executes. If the third of five commands fails, the first two are rolled
                        // back and the last two never run. An empty list commits an empty
                        // transaction and returns true.
                        foreach (OleDbCommand command in commands)
                        {
                            command.Transaction = transaction;
                            command.Connection = connection;
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = commandTimeOut;
                            foreach (OleDbParameter parameter in command.Parameters)
                            {
                                if (parameter.Value == null)
                                {
                                    parameter.Value = DBNull.Value;
                                }
                            }
                            Logger.WriteLog(command.CommandText);
                            command.ExecuteNonQuery();
                        }

                        transaction.Commit();
                        return true;

                    }

                    catch (Exception ex)
                    {
                        Logger.WriteErrorLog(ex);
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        public bool CompactAccessDB()
        {
            // Every call to this overload uses the same temp file name, so two of these calls
            // running at once would use the same file.
            return CompactAccessDB("tempaccessdb");
        }

        /// <summary>Compacts through the temp file &lt;tempName&gt;.mdb, so two databases can be compacted side by side.</summary>
        public bool CompactAccessDB(string tempName)
        {

            System.String tempFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\" + tempName + ".mdb";

            try
            {
                // The compaction writes to a new destination file, so any leftover temp file is
                // removed first.
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }

                // The engine is created late-bound from its ProgID and called through reflection,
                // so no interop assembly is referenced.
                Object Engine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                // The source is the current connection string. The destination is a Jet 4.0 file
                // at the temp path, which Engine Type=5 selects.
                Object[] Params = new Object[]{
                      this.connection_string,
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempFileName + ";Jet OLEDB:Engine Type=5"
                    };

                Engine.GetType().InvokeMember(
                      "CompactDatabase",
                      BindingFlags.InvokeMethod,
                      null,
                      Engine,
                      Params);

                // The original file is replaced only after CompactDatabase has returned. If an
                // earlier step throws, the original file is left untouched and the method returns
                // false.
                File.Delete(this.database_filename);
                File.Move(tempFileName, this.database_filename);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Engine);
                Engine = null;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }
         
    }//end of class

   
}//end of namespace
