/*
 * Runs SQL against an account-set database by resolving its connection string with
 * PubConstant.GetConnectionString and handing it to DbHelperSQL's static helpers. One eagerly
 * created instance, which holds no state, serves all callers.
 */
using System.Data;
using DBUtility;
using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>Runs SQL on an account-set database by its name (callers use CommDB.Instance()).</summary>
    public sealed class CommDB
    {
        private static readonly CommDB instance = new CommDB();

        /// <summary>
        /// Private so that Instance() always returns the same object.
        /// </summary>
        private CommDB()
        {
        }

        public static CommDB Instance() => instance;

        /// <summary>
        /// Only the first result table is returned; any further result sets are dropped.
        /// </summary>
        public DataTable GetTable(string sql, string dbName) => DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), sql).Tables[0];

        public int ExecNonQuery(string sql, string dbName) => DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(dbName), sql);

        public static string Format(string format, params object[] args) => string.Format(format, args);

        public static string GetBillTypeID(BaseWEBEditionName owner, string billType, string dbName) => owner.GetBillTypeID(billType, dbName);
    }
}
