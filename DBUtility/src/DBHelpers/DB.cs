/*
 * Despite their OleDb and Access names, both string methods are the same
 * DbConnectionProvider.Resolve lookup; Get builds a context from both arguments.
 */
namespace DBUtility
{
    /// <summary>Connection strings and contexts by database name.</summary>
    public class DB
    {
        public static string GetDBConnOleDb(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string ConnectionStringForAccessCps(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static DbContext Get(string connStr, string dbName) { return new DbContext(connStr, dbName); }
    }
}
