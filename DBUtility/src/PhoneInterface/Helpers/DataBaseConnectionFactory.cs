namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the 12.0 edition's schema reports.</summary>
    internal class DataBaseConnectionFactory
    {
        private static readonly DataBaseConnectionFactory instance = new DataBaseConnectionFactory();

        public static DataBaseConnectionFactory GetInstance()
        {
            return instance;
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string GetDatabaseConnection(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
