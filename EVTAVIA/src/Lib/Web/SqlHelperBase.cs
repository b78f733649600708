using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class SqlHelperBase
    {
        /// <summary>The rows of a select whose @ClientInfoId is the client's id, on the company database.</summary>
        public static DataTable ExecuteSelect(string clientInfoId, string connectionString, string sql)
        {
            return DbHelperSQL.Query(connectionString, sql, new SqlParameter("@ClientInfoId", clientInfoId ?? "")).Tables[0];
        }
    }
}
