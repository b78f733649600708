namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the base-info numbering tables (MySQL).</summary>
    internal class BSPubMethod
    {
        /// <summary>The MySQL connection string of the account set <paramref name="dbName"/> (see DbHelperMySQL.ConnectionString).</summary>
        public string ReturnDb(string dbName)
        {
            return DbHelperMySQL.ConnectionString(dbName);
        }
    }
}
