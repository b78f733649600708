/*
 * Static query forwarders onto a DbContext, plus an instance that runs statements on an
 * account-set database chosen by name.
 */
using System.Data;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Queries on a DbContext, and statements on an account-set database by name.</summary>
    public class DbAccess
    {
        /// <summary>
        /// Set only by Connect; ExecuteSql reads it.
        /// </summary>
        private string connectionString;

        public static DataTable GetDataTable(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.GetDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Every result set of the batch.</summary>
        public static DataTable[] ExecuteDataTableFuns(DbContext context, string sql, object param)
        {
            // ToArray materialises every result set before returning.
            return context.GetDataTables(sql, param).ToArray();
        }

        /// <summary>
        /// Returns this so calls chain, as in new DbAccess().Connect(db).ExecuteSql(sql). Connect
        /// must precede ExecuteSql.
        /// </summary>
        public DbAccess Connect(string dbName)
        {
            connectionString = PubConstant.GetConnectionString(dbName);
            return this;
        }

        public int ExecuteSql(string sql)
        {
            return DbHelperSQL.ExecuteSql(connectionString, sql);
        }
    }
}
