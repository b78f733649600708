/*
 * Runs SQL on a connection string through a new DbAccess, returning every result set as a
 * DataTableSet.
 */
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>DbAccessFactory.GetIDbAccess().query(conn, sql).</summary>
    public class DbAccessFactory
    {
        /// <summary>
        /// Each call builds a new DbAccess, which holds no state.
        /// </summary>
        public static DbAccess GetIDbAccess() { return new DbAccess(); }

        public class DbAccess
        {
            public DataTableSet query(string connStr, string sql, params SqlParameter[] cmdParms) { return Ado.Set(connStr, sql, cmdParms); }
        }
    }
}
