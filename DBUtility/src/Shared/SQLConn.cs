namespace Model
{
    /// <summary>Connection strings of an account set's database.</summary>
    public class SQLConn
    {
        public string GetConn(string dbName)
        {
            return DBUtility.DbConnectionProvider.Resolve(dbName);
        }

        /// <summary>The connection of the account set's database for its registration-data tables.</summary>
        public static class RegInfo
        {
            public static string getRegConnstr(string dbName)
            {
                return DBUtility.DbConnectionProvider.Resolve(dbName);
            }
        }
    }
}
