namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP A8 edition's lists, by login kind.</summary>
    internal static class DBConnectionRepository
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/> (every login kind reads the same account set).</summary>
        public static string GetConnStr(string loginType, string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
