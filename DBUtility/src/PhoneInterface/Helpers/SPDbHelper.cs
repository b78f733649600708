namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP V3 edition's print and currency queries.</summary>
    internal static class SPDbHelper
    {
        /// <summary>The server connection of the account sets (the default connection).</summary>
        public static string BaseSystemInfo()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/> on the server <paramref name="server"/>.</summary>
        public static string GetConnectionString(string server, string dbName)
        {
            return DbHelperSQL.Bind(server, dbName);
        }
    }
}
