/*
 * Maps null database values and tables to 0 or an empty string instead of throwing.
 */
using System;
using System.Data;

namespace Holders
{
    /// <summary>Null-safe conversions used by the SQLite fill jobs.</summary>
    public static class CTools
    {
        /// <summary>
        /// DBNull also gives 0; other values can still throw in Convert.ToInt32.
        /// </summary>
        public static int nullToInt(object value) => value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);

        public static string nullToString(object value) => value == null ? "" : value.ToString();

        public static int checkDataTableHasData_Cou(DataTable table) => table == null ? 0 : table.Rows.Count;
    }
}
