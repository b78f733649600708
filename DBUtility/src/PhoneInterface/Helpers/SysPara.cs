namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP A8 edition's OA (stock movement) reports.</summary>
    internal class SysPara
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string GetOAConnStr(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
