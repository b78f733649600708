/*
 * Resolves a database name to a connection string and runs SQL into a DataTable.
 */
using System.Data;

namespace DBUtility
{
    public class SQLHelperEntity
    {
        public static string CreateConnection(object dbName) { return DbConnectionProvider.Resolve(dbName == null ? null : dbName.ToString()); }

        public static DataTable GetTable(object connStr, string sql) { return Ado.Set(connStr, sql); }
    }
}
