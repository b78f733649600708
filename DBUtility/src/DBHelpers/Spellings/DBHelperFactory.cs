namespace DBUtility
{
    /// <summary>Another spelling of DbHelperFactory, with the forms only its callers use.</summary>
    public partial class DBHelperFactory
    {
        /// <summary>The default connection string.</summary>
        public static string DefaultConnection
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        public static DBHelperFactory Create() { return new DBHelperFactory(); }

        public static DbHelper Create(string connStr, string dbName) { return new DbHelper(connStr, dbName); }

        public DbHelper GetHelper(string dbName) { return new DbHelper(dbName); }

        public DbHelper GetDBHelper(string dbName) { return new DbHelper(dbName); }

        public DbHelper CreateDBHelper(string dbName) { return new DbHelper(dbName); }
    }
}
