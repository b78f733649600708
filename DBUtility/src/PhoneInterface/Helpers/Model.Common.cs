using System;
using System.Data;
using System.Reflection;
using System.Text;

namespace Model
{
    /// <summary>
    /// Reads and writes of request models by field name (the audit edition takes several model
    /// types through one code path), and small table helpers.
    /// </summary>
    internal static class Common
    {
        private static string Read(object model, params string[] names)
        {
            if (model == null) return "";
            foreach (string name in names)
            {
                PropertyInfo property = model.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null) return Convert.ToString(property.GetValue(model, null)) ?? "";
            }
            return "";
        }

        public static string GetJsonDbKey(object model) { return Read(model, "DbKey", "DbName", "DbName_"); }
        public static string GetJsonLoginId(object model) { return Read(model, "LoginId", "UserID", "Userid"); }
        public static string GetJsonTradeType(object model) { return Read(model, "TradeType"); }
        public static string GetJsonTradeTypeLgn(object model) { return Read(model, "TradeTypeLgn"); }
        public static string GetJsonClassValue(object model) { return Read(model, "ClassValue"); }
        public static string GetJsonDataLastDate(object model) { return Read(model, "LastDate"); }
        public static string GetJsonDataClass(object model) { return Read(model, "DataClass"); }
        public static string GetJsonDataEntryId(object model) { return Read(model, "EntryId"); }

        /// <summary>The model's Data part (the model itself when it has none).</summary>
        public static object GetJsonData(object model)
        {
            PropertyInfo property = model == null ? null : model.GetType().GetProperty("Data");
            return property == null ? model : property.GetValue(model, null);
        }

        /// <summary>Sets the model's MFactoryType (the data source kind), when it has one.</summary>
        public static void SetMFactoryType(object model, string value)
        {
            PropertyInfo property = model == null ? null : model.GetType().GetProperty("MFactoryType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property != null && property.CanWrite) property.SetValue(model, value, null);
        }

        public static bool IsNotEmpty(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static string GetSqlString(StringBuilder sql)
        {
            return sql == null ? "" : sql.ToString();
        }

        /// <summary>No time-out set: the provider's default applies.</summary>
        public static void SetNCommandTimeout(ref int? timeout)
        {
            timeout = null;
        }

        /// <summary>Adds a column to the table and returns it.</summary>
        public static DataColumn NewColumn(DataTable table, string name, Type type)
        {
            return table.Columns.Add(name, type);
        }

        /// <summary>The number of rows of a table that has columns (0 for none).</summary>
        public static int GetCountByRowsAndCols(DataTable table)
        {
            return table == null || table.Columns.Count == 0 ? 0 : table.Rows.Count;
        }

        public static void SetDataValue(DataRow row, string column, object value)
        {
            row[column] = value;
        }
    }
}
