/*
 * Turns an account-set name into a connection string through DbConnectionProvider.Resolve.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of the customer-tag updater.</summary>
    internal static class DbConnectionString
    {
        public static string CreateDbConnectionString(string DbName) { return DbConnectionProvider.Resolve(DbName); }
    }
}
