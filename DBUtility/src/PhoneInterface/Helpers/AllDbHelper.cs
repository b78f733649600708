namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the retail report queries.</summary>
    internal static class AllDbHelper
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConnectionStringFromEntity(object dbName)
        {
            return DbConnectionProvider.Resolve(System.Convert.ToString(dbName));
        }
    }
}
