namespace WLT
{
    /// <summary>Single-value queries on an account-set database (DBUtility.DbHelperSQL).</summary>
    public static class DbHelperSQLHelp
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/> on the server of <paramref name="connStr"/>.</summary>
        public static string ToConnectionString(string connStr, string dbName)
        {
            return DBUtility.DbHelperSQL.Bind(connStr, dbName);
        }

        /// <summary>The first value of the query; "" when it returns none.</summary>
        public static object ExecuteScalar(string connStr, string sql)
        {
            return DBUtility.DbHelperSQL.ExecuteScalar(connStr, sql) ?? "";
        }
    }
}
