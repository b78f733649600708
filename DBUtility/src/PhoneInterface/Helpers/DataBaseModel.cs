namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The sign-in and image statements as batches for the default connection: each one starts
    /// with "use [account set]" (as SqlHelper.CreateSqlStringInit writes it).
    /// </summary>
    internal class DataBaseModel
    {
        /// <summary>A query run on the account set <paramref name="dbName"/>.</summary>
        public string GetSearchData(string dbName, string sql)
        {
            return SqlHelper.CreateSqlStringInit(dbName) + sql;
        }

        /// <summary>A write run on the account set <paramref name="dbName"/>.</summary>
        public string GetInsertSql(string dbName, string sql)
        {
            return SqlHelper.CreateSqlStringInit(dbName) + sql;
        }
    }
}
