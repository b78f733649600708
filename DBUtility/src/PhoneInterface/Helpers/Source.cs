namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the ERP A8 edition's bar-code and base-info updates.</summary>
    internal static class Source
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConn(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
