/*
 * Runs a T-SQL text on a DbContext and returns either a scalar or a DataSet, with or without
 * SqlParameters.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>T-SQL runs on a context of ERPA8Top_98_3's voucher items.</summary>
    internal static class VchItemServiceAfx
    {
        public static object FindScalar_TSql(DbContext context, string sql)
        {
            // The using disposes the passed context once the call ends, even on error, so callers
            // must not reuse that context afterwards.
            using (context)
                return context.ExecuteSingle<object>(sql);
        }

        public static DataSet ExecuteDataSet_TSql(DbContext context, string sql)
        {
            using (context)
                return context.ExecuteDataSet(sql);
        }

        public static DataSet ExecuteDataSet_TSql(DbContext context, string sql, SqlParameter[] parameters)
        {
            using (context)
                return context.ExecuteDataSet(sql, parameters);
        }
    }
}
