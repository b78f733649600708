namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the 12.0 edition's MIS (stock) queries.</summary>
    internal static class ConnectMis
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/> (for the interface <paramref name="interfaceName"/>; every interface reads the same account set).</summary>
        public static string ConnectionStringMis(string dbName, string interfaceName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
