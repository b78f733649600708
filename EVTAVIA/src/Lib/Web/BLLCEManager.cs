/*
 * Runs a query on the given DbContext with no transaction, forwarding the parameters, timeout and
 * command type.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class BLLCEManager
    {
        public static DataTable ExecuteSqlDataTable(DbContext context, string sql, object param, int? commandTimeout, CommandType commandType)
        {
            return context.GetDataTable(sql, param, null, commandTimeout, commandType);
        }
    }
}
