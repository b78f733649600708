using System.Linq;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Table columns as lists.</summary>
    internal static class CommonFunction
    {
        /// <summary>The column's values of every row joined by the separator.</summary>
        public static string GetDataTable2Column(DataTable table, string column, string separator) { return string.Join(separator, table.AsEnumerable().Select(r => Convert.ToString(r[column]))); }
    }
}
