using Model.JsonClass;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The 12.0 edition's store stock report: its account set, the procedure's arguments and the call.</summary>
    internal static class SPHelperSQL
    {
        /// <summary>The account set the request names.</summary>
        public static string convertr(GetPTypeStockQtyObject back)
        {
            return back == null ? null : back.DBname;
        }

        /// <summary>The procedure's arguments in the order it declares its parameters (see ValueList).</summary>
        public static ValueList<string> CreateSqlParameterList(string beginDate, string endDate, string v1, string v2, string v3, string shopID)
        {
            return new ValueList<string>(beginDate, endDate, v1, v2, v3, shopID);
        }

        /// <summary>The context's transaction (the call runs in it).</summary>
        public static IDbTransaction WithRow(DbContext context)
        {
            return context.Transaction;
        }

        /// <summary>The rows of the command on the context.</summary>
        public static DataTable Query(DbContext context, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
