using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Safe reads of request values and rows (the name shadows no generic Func&lt;&gt;: arity differs).</summary>
    internal static class Func
    {
        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string Get(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int GetSafeInt(object value)
        {
            int result;
            return int.TryParse(Get(value).Trim(), out result) ? result : 0;
        }

        public static decimal GetSafeDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(Get(value).Trim(), out result) ? result : 0m;
        }

        public static int GetRows(DataTable table)
        {
            return table == null ? 0 : table.Rows.Count;
        }
    }
}
