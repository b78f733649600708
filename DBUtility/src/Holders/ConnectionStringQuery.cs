/*
 * Runs queries through DbHelperSQL.Query, given a connection string.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Holders
{
    /// <summary>Queries on a connection string.</summary>
    public static class ConnectionStringQuery
    {
        public static DataSet Query(string connStr, string sql, params SqlParameter[] parameters) => DbHelperSQL.Query(connStr, sql, parameters);

        /// <summary>
        /// Takes Tables[0], so a query that returns no table throws instead of returning null.
        /// </summary>
        public static DataTable QueryTable(string connStr, string sql) => DbHelperSQL.Query(connStr, sql).Tables[0];
    }
}
