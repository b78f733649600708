/*
 * Runs sql on a context the caller supplies and disposes that context on return or on an
 * exception, so one context serves only one call.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL on a context, which is closed afterwards.</summary>
    internal static class DBUtilityHelper
    {
        public static DataTableSet ExecuteDataSets(DbContext context, string sql)
        {
            using (context)
                return context.ExecuteDataSet(sql);
        }

        public static int ExecuteNonQuery(DbContext context, string sql)
        {
            using (context)
                return context.ExecuteNonQuery(sql);
        }
    }
}
