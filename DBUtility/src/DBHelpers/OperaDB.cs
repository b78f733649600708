/*
 * Exposes the default connection string, resolves a connection object's text through
 * DbConnectionProvider, creates a DbContext, and runs a query into a DataTable.
 */
using System.Data;

namespace DBUtility
{
    public class OperaDB
    {
        public static string CurrentConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>
        /// A null object is passed to Resolve as null instead of being converted.
        /// </summary>
        public static string ParsingConnectionString(object connStr) { return DbConnectionProvider.Resolve(connStr == null ? null : connStr.ToString()); }

        public static DbContext CreateEasyDB(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DataTable GetDataTableBySql(object connOrContext, string sql, CommandType commandType) { return Ado.Set(connOrContext, sql, null, commandType); }
    }
}
