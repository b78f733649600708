using System.Linq;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL filters of ElvaRex_3's payment report.</summary>
    internal static class util
    {
        /// <summary>The values (split on the separator) as a quoted SQL list (quotes doubled).</summary>
        public static string InFilter(string values, string separator) { return string.Join(",", (values ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(v => "'" + v.Trim().Replace("'", "''") + "'")); }

        /// <summary>The shared-accounts filter: the same quoted list as InFilter, between the same WhereSql and EndFilter.</summary>
        public static string OnFilter(string values, string separator) { return InFilter(values, separator); }

        /// <summary>The value as text ("" for null and DBNull).</summary>
        public static string NullToStr(object value) { return value == null || value is DBNull ? "" : value.ToString(); }
    }
}
