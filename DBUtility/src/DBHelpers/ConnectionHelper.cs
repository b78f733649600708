/*
 * Offers the same connection-string lookup as an instance method, plus a context by database name.
 */
namespace DBUtility
{
    public class ConnectionHelper
    {
        public string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static DbContext GetConnection(string dbName) { return DbContext.Create(dbName); }
    }
}
