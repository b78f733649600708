namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the bill-number and stock-count queries.</summary>
    internal class SQLString
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string BuildConnectionStringbyNum(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string ConnSql(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
