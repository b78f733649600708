using System;
using System.Data;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Conversions and queries the actions call as extension methods.</summary>
    public static class DataExtensions
    {
        /// <summary>The whole number a value holds; 0 for null, DBNull or text that is none.</summary>
        public static int ObjToInt(this object value)
        {
            int result;
            return value == null || value == DBNull.Value ? 0 : int.TryParse(value.ToString().Trim(), out result) ? result : 0;
        }

        /// <summary>The rows as JSON text.</summary>
        public static string DataTableToJsonWithStringBuilder(this JsonHelper helper, DataTable table)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(table);
        }

        /// <summary>The rows as JSON text, with the time they were read (StartTime).</summary>
        public static string DataTableToJsonWithStartTime(this JsonHelper helper, DataTable table)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rows = table });
        }

        /// <summary>The value as JSON text.</summary>
        public static string ModelToJson(this object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public static string ToString1(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int ToInt(this object value)
        {
            return ObjToInt(value);
        }

        public static int ParseToInt(this object value)
        {
            return ObjToInt(value);
        }

        public static int ToInt32(this string value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>The text made safe inside a SQL string literal (quotes doubled).</summary>
        public static string Filter(this string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public static string EscapeTsql(this string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>A posted text as the dispatch-team page stores it (trimmed).</summary>
        public static string CDConvert(this string value)
        {
            return (value ?? "").Trim();
        }

        /// <summary>Removes the given ending (e.g. a trailing comma) when the text ends with it.</summary>
        public static System.Text.StringBuilder ReplaceEnd(this System.Text.StringBuilder text, string end)
        {
            if (text.Length >= end.Length && text.ToString(text.Length - end.Length, end.Length) == end) text.Length -= end.Length;
            return text;
        }

        /// <summary>The rows as column-name/value dictionaries.</summary>
        public static System.Collections.Generic.IEnumerable<System.Collections.Generic.Dictionary<string, object>> DataChangeToList(this DataTable table)
        {
            return table.AsEnumerable().Select(r => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r[c]));
        }

        /// <summary>The count of a customer type's records in the edition named by the text: no edition class holds this query.</summary>
        public static int GetRecordCount(this string editionName, string typeId, string dbName)
        {
            throw Lacking.Of("BaseWEBEditionName.GetRecordCount");
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>Stops with an exception when the text is empty.</summary>
        public static void AssertNotNullOrEmpty(this string value)
        {
            if (string.IsNullOrEmpty(value)) throw new ArgumentException("A required value is empty.");
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsExist(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static DateTime ToDate(this string value)
        {
            return Convert.ToDateTime(value);
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The whole number in the text; 0 when it is none.</summary>
        public static int ToInt(this string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }

        /// <summary>1 when the text is empty, else 0.</summary>
        public static int isNullNum(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? 1 : 0;
        }

        public static System.Collections.Generic.IEnumerable<DataRow> AsNormalEnumerable(this DataTable table)
        {
            return table.AsEnumerable();
        }

        /// <summary>Whether the text is a whole number.</summary>
        public static bool isInt(this string value)
        {
            int result;
            return int.TryParse(value, out result);
        }

        public static int GetRows(this DataTable table)
        {
            return table == null ? 0 : table.Rows.Count;
        }

        /// <summary>The value as text; empty for null and DBNull.</summary>
        public static string GetString(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>Every result set of a statement on the context's connection.</summary>
        public static DataSet GetDataSetUsingDapper(this DbContext context, string sql)
        {
            return context.GetDataTables(sql);
        }

        /// <summary>The rows of a query on the context's connection.</summary>
        public static DataTable Select(this DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.GetDataTable(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
