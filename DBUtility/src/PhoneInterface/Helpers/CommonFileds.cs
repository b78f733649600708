namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the CYH edition's local (SQLite) customer tables.</summary>
    internal static class CommonFileds
    {
        private static readonly DataConnection connection = new DataConnection();

        public static DataConnection getDataConnection()
        {
            return connection;
        }

        internal sealed class DataConnection
        {
            /// <summary>The SQLite connection string of the account set <paramref name="dbName"/> (see SQLiteHelper.GetConnectionString).</summary>
            public string ConnectionString(string dbName)
            {
                return SQLiteHelper.GetConnectionString(dbName);
            }
        }
    }
}
