/*
 * Three interchangeable names for one lookup: each passes the database name straight to
 * DbConnectionProvider.Resolve and returns its result.
 */
namespace DBUtility
{
    public class BaseConfiguration
    {
        public static string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string GetConnString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string ConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
