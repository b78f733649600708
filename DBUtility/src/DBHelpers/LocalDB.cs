/*
 * Gives a database name's connection string through DbConnectionProvider.
 */
namespace DBUtility
{
    public class LocalDB
    {
        public static string GetConstr(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
