/*
 * These are thin forwarders: string lookups go to DbConnectionProvider.Resolve, contexts to
 * DbContext, and Invoke to DbHelperSQL.Bind. The class has no fields, so Create's instance only
 * serves the instance method ReturnTopConnString.
 */
namespace DBUtility
{
    /// <summary>Connection strings and contexts by database name.</summary>
    public class ConnectionFactory
    {
        public static ConnectionFactory Create() { return new ConnectionFactory(); }

        public static DbContext Create(object connection, object context) { return new DbContext(connection, context); }

        public static DbContext ConnectionIntWrite(string dbName) { return DbContext.Create(dbName); }

        public static string Invoke(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        public string ReturnTopConnString(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
