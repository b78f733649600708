using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    /// <summary>Conversions and text helpers the phone classes call on values as extension methods.</summary>
    internal static class PhoneExtensions
    {
        #region text
        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string ToNonNullString(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static string ToNoNullString(this object value) { return ToNonNullString(value); }
        public static string ToNString(this object value) { return ToNonNullString(value); }
        public static string ToStr(this object value) { return ToNonNullString(value); }
        public static string ConvertToString(this object value) { return ToNonNullString(value); }

        /// <summary>The text, or "" for null.</summary>
        public static string ReplaceNUll(this string value)
        {
            return value ?? "";
        }

        public static string TrimEx(this string value)
        {
            return (value ?? "").Trim();
        }

        /// <summary>The text with its single quotes doubled, to stand inside a quoted SQL literal.</summary>
        public static string ToEscapeSql(this object value)
        {
            return ToNonNullString(value).Replace("'", "''");
        }

        /// <summary>True when the text holds something other than white space.</summary>
        public static bool Validate(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static bool IsEmpty(this string value) { return string.IsNullOrEmpty(value); }
        public static bool IsNullOrEmptyOrWhiteSpace(this string value) { return string.IsNullOrWhiteSpace(value); }
        public static bool IsEqual(this string value, string other) { return string.Equals(value, other); }
        public static bool IsEqualsStr(this string value, string other) { return string.Equals(value, other); }
        public static bool StringIsEquals(this string value, string other) { return string.Equals(value, other); }

        public static string JoinWithString(this string value, string more)
        {
            return (value ?? "") + more;
        }

        /// <summary>string.Format with the text as the format.</summary>
        public static string FormatWith(this string format, params object[] args) { return string.Format(format, args); }
        public static string FormatBy(this string format, params object[] args) { return string.Format(format, args); }

        /// <summary>The text with each {i} replaced by argument i (other braces are left as they are).</summary>
        public static string RepString(this string text, params object[] args)
        {
            for (int i = 0; i < args.Length; i++) text = text.Replace("{" + i + "}", ToNonNullString(args[i]));
            return text;
        }

        /// <summary>The value as JSON text.</summary>
        public static string ToJson(this object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        public static string ToJsonString(this object value) { return ToJson(value); }
        public static string ToJSON(this object value) { return ToJson(value); }

        /// <summary>The values as an "in (...)" list (how the separators are used is not in this repository).</summary>
        public static string BuildStrForIN(this string values, string separator, string quote)
        {
            throw NotInRepository.Rule("BuildStrForIN");
        }
        public static string JSonToString(this object value) { return ToJson(value); }

        /// <summary>The JSON text as an object.</summary>
        public static JObject ToJObject(this string json)
        {
            return JObject.Parse(json);
        }
        #endregion

        #region numbers and dates
        /// <summary>The whole number in the text; 0 when it is none.</summary>
        public static int TryToInt(this string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }

        public static int ToInt(this string value) { return TryToInt(value); }
        public static int ToNumberInt(this string value) { return TryToInt(value); }

        /// <summary>True for "1" and "true" (any case).</summary>
        public static bool BIToBoolean(this string value)
        {
            string text = (value ?? "").Trim();
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static int ToInt(this bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>The number in the text; 0 when it is none.</summary>
        public static decimal ToDecimal(this string value)
        {
            decimal result;
            return decimal.TryParse((value ?? "").Trim(), out result) ? result : 0m;
        }

        /// <summary>The date as yyyy-MM-dd.</summary>
        public static string BaseToShort(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd");
        }

        public static DateTime ToDate(this string value)
        {
            return Convert.ToDateTime(value);
        }

        /// <summary>True when there is no number.</summary>
        public static bool XNIsNaN(this int? value)
        {
            return !value.HasValue;
        }
        #endregion

        #region tables and JSON
        public static int GetCount(this DataTable table)
        {
            return table == null ? 0 : table.Rows.Count;
        }

        public static bool IsNullOrEmpty(this DataTable table)
        {
            return table == null || table.Rows.Count == 0;
        }

        public static bool HaveRows(this DataSet set)
        {
            if (set == null) return false;
            foreach (DataTable table in set.Tables) if (table.Rows.Count > 0) return true;
            return false;
        }

        /// <summary>The part of a JSON text at <paramref name="path"/> (null when there is none).</summary>
        public static JToken GetObject(this string json, string path)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JToken.Parse(json).SelectToken(path);
        }

        /// <summary>A property of a JSON object as text ("" when there is none).</summary>
        public static string GetString(this JToken token, string name)
        {
            JToken value = token == null ? null : token[name];
            return value == null || value.Type == JTokenType.Null ? "" : value.ToString();
        }

        /// <summary>
        /// Dapper's rows (each a name/value dictionary) as a table: the columns of the first row,
        /// typed by their first non-null value. No rows give an empty table without columns.
        /// </summary>
        public static DataTable AsTable(this IEnumerable<object> rows)
        {
            DataTable dt = new DataTable();
            foreach (object row in rows)
            {
                IDictionary<string, object> values = (IDictionary<string, object>)row;
                if (dt.Columns.Count == 0)
                    foreach (KeyValuePair<string, object> kv in values)
                        dt.Columns.Add(kv.Key, kv.Value == null ? typeof(object) : kv.Value.GetType());
                DataRow dr = dt.NewRow();
                foreach (KeyValuePair<string, object> kv in values)
                    dr[kv.Key] = kv.Value ?? DBNull.Value;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>Dapper's rows as a table (see AsTable).</summary>
        public static DataTable ToDataTable(this IEnumerable<object> rows)
        {
            return AsTable(rows);
        }

        /// <summary>Dapper's rows as a table (see AsTable); the number the callers pass (hidden text) does not change the table.</summary>
        public static DataTable ToDataTable(this IEnumerable<object> rows, int unused)
        {
            return AsTable(rows);
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> on the connection, which is closed afterwards.</summary>
        public static DataTable FillDataTable(this System.Data.SqlClient.SqlConnection connection, string sql, DataTable table)
        {
            using (connection)
                return DBUtility.Ado.Fill(table, DBUtility.Ado.Table(connection, sql));
        }

        /// <summary>
        /// The text an enum gives a name: the Description of the member called
        /// <paramref name="name"/>, or its name; a name the enum does not define is given back as
        /// it is.
        /// </summary>
        public static string GetEnumText(this Type enumType, string name)
        {
            if (string.IsNullOrEmpty(name) || !Enum.IsDefined(enumType, name)) return name;
            System.Reflection.FieldInfo field = enumType.GetField(name);
            System.ComponentModel.DescriptionAttribute description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return description == null ? name : description.Description;
        }
        #endregion
    }
}
