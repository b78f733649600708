namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP A8 edition's bar-code and dispatch-percentage queries.</summary>
    internal static class DataProvider
    {
        /// <summary>The server connection of the ERP data (the default connection; a context takes the company as its database).</summary>
        public static string GetERPDataDBParameter()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The connection string of the company database <paramref name="dbName"/> on the server <paramref name="server"/>.</summary>
        public static string GetConnectionString(string server, string dbName)
        {
            return DbHelperSQL.Bind(server, dbName);
        }
    }
}
