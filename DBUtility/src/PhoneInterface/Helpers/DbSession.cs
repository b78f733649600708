namespace DBUtility.PhoneInterface
{
    /// <summary>The sessions (connections) of the pigeon-club account sets.</summary>
    internal class DbSession
    {
        public static readonly DbSession Default = new DbSession();

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string FromName(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
