using OnlineClientReports.DataBase;

namespace flipBoost.Cache
{
    /// <summary>The cache's closing-rate table, on the cache database.</summary>
    public class closingRate
    {
        private OledbDatabse database;

        public closingRate(OledbDatabse database)
        {
            this.database = database;
        }
    }

    /// <summary>The cache's ISIN master table, on the cache database.</summary>
    public class ISINMaster
    {
        public OledbDatabse Database;
    }
}
