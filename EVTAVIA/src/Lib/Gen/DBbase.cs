/*
 * Runs SQL through DBUtility's DbHelperSQL on a given connection string. It also builds that
 * string for the signed-in user's account set from LoginTicket.Current.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements on the signed-in user's account set.</summary>
    public static class DBbase
    {
        /// <summary>
        /// kind is not read, so every value gives the same connection.
        /// </summary>
        public static string GetCon(int kind)
        {
            return PubConstant.GetConnectionString(LoginTicket.Current.DbName);
        }

        public static DataTable ExecDataTable(string sql, string connectionString)
        {
            return DbHelperSQL.Query(connectionString, sql).Tables[0];
        }

        public static int ExecNonQuery(string sql, string connectionString)
        {
            return DbHelperSQL.ExecuteSql(connectionString, sql);
        }
    }
}
