/*
 * Resolves a database name to its connection string through DbConnectionProvider.
 */
namespace DBUtility
{
    public class SqlHelpers
    {
        public static string GetConnection(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
