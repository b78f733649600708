/*
 * Makes a new DbContext from a connection object and a database name.
 */
using DBUtility;

namespace Singletons
{
    public static class DbContextCreator
    {
        public static DbContext Invoke(object connection, string dbName) => new DbContext(connection, dbName);
    }
}
