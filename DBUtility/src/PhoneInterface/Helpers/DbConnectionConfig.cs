namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the factories' databases (pick completion).</summary>
    internal class DbConnectionConfig
    {
        /// <summary>The connection string of the factory's database <paramref name="factoryCode"/>.</summary>
        public string GetConnectionString(string factoryCode)
        {
            return DbConnectionProvider.Resolve(factoryCode);
        }
    }
}
