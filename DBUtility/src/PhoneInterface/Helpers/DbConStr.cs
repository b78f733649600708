namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the 12.0 edition's unit and base-info queries.</summary>
    internal class DbConStr
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string Con(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
