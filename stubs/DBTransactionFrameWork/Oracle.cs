// Stand-in for DBTransactionFrameWork's IDBOperation and Oracle: a connection string tested through the framework's Oracle client (System.Data.OracleClient).
using System;
using System.Data.OracleClient;

namespace DBTransactionFrameWork
{
    public interface IDBOperation
    {
        string Schema { get; set; }
        string ConnectionString { get; set; }
        bool TestConnection { get; }
    }

    /// <summary>The stored procedure that hands out new keys, and for whom it runs.</summary>
    public class DBKeyGenerator
    {
        public string SPName;
        public string UserCode;
        public string KeyName;
        public int CompanyID;
    }

    public class Oracle : IDBOperation
    {
        public static DBKeyGenerator objDBKeyGenerator = new DBKeyGenerator();

        public string Schema { get; set; }
        public string ConnectionString { get; set; }

        /// <summary>True when a connection opens with ConnectionString; false when the string is invalid or the server cannot be reached.</summary>
        public bool TestConnection
        {
            get
            {
                try
                {
                    using (OracleConnection connection = new OracleConnection(ConnectionString))
                        connection.Open();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
