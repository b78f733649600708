/*
 * Static forwarders that pass their arguments unchanged to DbContext's query and execute methods.
 * GetDatatables turns the result sets into an array. Only ExecuteNonQuery takes a nullable command
 * type.
 */
using System.Data;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class DbCenter
    {
        public static DataTable[] GetDatatables(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            // ToArray reads every result set before returning.
            return context.GetDataTables(sql, param, transaction, commandTimeout, commandType).ToArray();
        }

        public static DataTable GetDatatable(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.GetDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static int ExecuteNonQuery(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType? commandType)
        {
            // Returns the context's integer result unchanged.
            return context.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
