namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the customer-extension (GPS) and day-sales queries.</summary>
    internal class SqlDB
    {
        /// <summary>The default (server) connection string; a context takes the account set as its catalog.</summary>
        public static string ConnName
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public DbHelperSQL GetSqlDbConnection(string dbName)
        {
            return new DbHelperSQL(dbName);
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string GetConnString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
