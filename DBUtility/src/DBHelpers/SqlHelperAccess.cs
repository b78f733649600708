/*
 * Static forwarders that resolve database names to connection strings through
 * DbConnectionProvider.Resolve and run parameterless SQL through Ado; BaseConnectionStrings turns
 * its object argument into text and passes null on as null.
 */
using System.Data;

namespace DBUtility
{
    public class SqlHelperAccess
    {
        public static string GetDbConnStr(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string BaseConnectionStrings(object dbName) { return DbConnectionProvider.Resolve(dbName == null ? null : dbName.ToString()); }

        public static DataTableSet Query(object connStr, CommandType commandType, string sql) { return Ado.Set(connStr, sql, null, commandType); }

        public static int ExecuteSql(object connStr, CommandType commandType, string sql) { return Ado.Exec(connStr, sql, null, commandType); }
    }
}
