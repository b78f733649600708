/*
 * Resolves an account set's connection string and runs queries or commands on a connection through
 * Ado.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal sealed class DBMapping
    {
        /// <summary>
        /// GetConnStr is an instance method, unlike Query and ExecuteSql, so callers need a
        /// DBMapping object for it.
        /// </summary>
        public string GetConnStr(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        public static DataSet Query(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }

        public static int ExecuteSql(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }
    }
}
