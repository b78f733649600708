using System.Data;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class WltTransManager
    {
        /// <summary>Every result set of the statement (or procedure) on the context.</summary>
        public static DataTable[] GetList(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.GetDataTables(sql, param, transaction, commandTimeout, commandType).ToArray();
        }
    }
}
