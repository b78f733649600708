/*
 * Resolves a database name to its connection string through DbConnectionProvider.
 */
namespace DBUtility
{
    public class DbSetting
    {
        public static string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
