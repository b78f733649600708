using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions and SQL text helpers the web editions call as extension methods.</summary>
    internal static class WebExtensions
    {
        #region conversions

        /// <summary>The text of a value; "" for null and DBNull.</summary>
        public static string ToStrValue(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static string NullToString(this object value)
        {
            return ToStrValue(value);
        }

        /// <summary>The whole number of a value; 0 when it is none.</summary>
        public static int CInt(this object value)
        {
            return TryToInt(ToStrValue(value));
        }

        public static int ToInt(this string value)
        {
            return TryToInt(value);
        }

        public static int ToInt(this int value)
        {
            return value;
        }

        /// <summary>The whole number in the text (a decimal text is truncated); 0 when it is none.</summary>
        public static int TryToInt(this string value)
        {
            int i;
            if (int.TryParse((value ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            decimal d;
            return decimal.TryParse((value ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
        }

        /// <summary>The number in the text; 0 when it is none.</summary>
        public static decimal ObjToDecimal(this string value)
        {
            decimal d;
            return decimal.TryParse((value ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        /// <summary>Whether the text is null or empty.</summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The value as text ("" for null and DBNull).</summary>
        public static string CString(this object value)
        {
            return value == null || value is DBNull ? "" : value.ToString();
        }

        public static bool EqualsIC(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The time as SQL Server reads it: yyyy-MM-dd HH:mm:ss.</summary>
        public static string ToFormatStr4Web(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string CheckDateTime(this DateTime value)
        {
            return ToFormatStr4Web(value);
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The items as a table, one column per public property.</summary>
        public static DataTable AsDataTable<T>(this IEnumerable<T> items)
        {
            DataTable table = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T item in items ?? Enumerable.Empty<T>())
                table.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>The rows that match the filter expression (DataTable.Select), as a new table.</summary>
        public static DataTable Filter(this DataTable table, string expression)
        {
            DataRow[] rows = table.Select(expression);
            return rows.Length == 0 ? table.Clone() : rows.CopyToDataTable();
        }

        #endregion

        #region SQL text

        /// <summary>The text with the parts added, each after a space.</summary>
        public static string ConnectSqlString(this string sql, params string[] parts)
        {
            return (sql ?? "") + " " + string.Join(" ", parts);
        }

        /// <summary>The where text with "field op 'value'" added (single quotes in value doubled).</summary>
        public static string StringJoin(this string where, string field, string value, string op)
        {
            return (where ?? "") + field + op + "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>Comma-separated values as a SQL list of quoted texts: a,b becomes 'a','b'.</summary>
        public static string GetSQLSplit(this string values)
        {
            return string.Join(",", (values ?? "").Split(',').Select(v => v.Trim()).Where(v => v.Length > 0)
                .Select(v => "'" + v.Trim('\'').Replace("'", "''") + "'"));
        }

        /// <summary>Comma-separated values as a SQL list of quoted texts (as GetSQLSplit).</summary>
        public static string ToSQLSplit(this string values)
        {
            return GetSQLSplit(values);
        }

        /// <summary>
        /// A "limit n [offset m]" ending (MySQL/SQLite paging) as SQL Server paging: "offset m rows
        /// fetch next n rows only" after an order by, otherwise "select top n".
        /// </summary>
        public static string ConvertTop(this string sql)
        {
            Match m = Regex.Match(sql ?? "", @"\s+limit\s+(\d+)(?:\s+offset\s+(\d+))?\s*;?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) return sql;
            string head = sql.Substring(0, m.Index);
            string take = m.Groups[1].Value;
            string skip = m.Groups[2].Success ? m.Groups[2].Value : "0";
            if (Regex.IsMatch(head, @"\border\s+by\b", RegexOptions.IgnoreCase))
                return head + " offset " + skip + " rows fetch next " + take + " rows only";
            if (skip != "0")
                return head + " order by (select null) offset " + skip + " rows fetch next " + take + " rows only";
            return Regex.Replace(head, @"^\s*select\s", "select top " + take + " ", RegexOptions.IgnoreCase);
        }

        #endregion
    }
}
