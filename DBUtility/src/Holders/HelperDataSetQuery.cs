/*
 * Runs a query through a DbHelperSQL, passed either typed or as object.
 */
using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>helper.Query(sql).</summary>
    public static class HelperDataSetQuery
    {
        public static DataSet Select2(DbHelperSQL helper, string sql) => helper.Query(sql);

        /// <summary>
        /// Casts to DbHelperSQL, so any other type throws InvalidCastException.
        /// </summary>
        public static DataSet Select2(object helper, string sql) => ((DbHelperSQL)helper).Query(sql);
    }
}
