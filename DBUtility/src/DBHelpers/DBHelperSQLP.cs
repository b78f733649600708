using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>DbHelperSQL under another name, with the text and table utilities its callers use.</summary>
    public class DBHelperSQLP : DbHelperSQL
    {
        public static string ConnectionStringList(string dbName) { return GetConnectionString(dbName); }

        public static object ExecuteScalar(CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(null, sql, cmdParms, commandType);
        }

        public static new int ExecuteNonQuery(string sql) { return Ado.Exec(null, sql); }

        /// <summary>A stored procedure on connStr.</summary>
        public static DataTable GetDataTable(string connStr, string procName, SqlParameter[] cmdParms)
        {
            return Ado.Set(connStr, procName, cmdParms, CommandType.StoredProcedure);
        }

        /// <summary>A stored procedure on connStr that takes the callers' "name=value|..." text as its one parameter.</summary>
        public static DataTable GetDataTable(string connStr, string procName, string parameters)
        {
            return Ado.Set(connStr, procName, new[] { new SqlParameter("@Parameters", parameters ?? "") }, CommandType.StoredProcedure);
        }

        /// <summary>The first table of a result (an empty table when there is none).</summary>
        public static DataTable ReturnDataTable(DataSet ds, params object[] ignored)
        {
            return ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>The row step of the callers' row loops: one row.</summary>
        public static int table_rows() { return 1; }

        public static int table_getrows(DataTable dt) { return dt == null ? 0 : dt.Rows.Count; }

        /// <summary>0 for an empty filter text, else 1.</summary>
        public static int table_getrows(string text) { return string.IsNullOrEmpty(text) ? 0 : 1; }

        public static int table_getrows_int(DataSet ds) { return ds == null || ds.Tables.Count == 0 ? 0 : ds.Tables[0].Rows.Count; }

        /// <summary>1 when the text is null or empty, else 0.</summary>
        public static int str_isnull(object value) { return value == null || value.ToString().Length == 0 ? 1 : 0; }

        public static bool str_IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }

        public static bool str_IsEqualIgnoreCase(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        public static string str_IIF(bool condition, string whenTrue, string whenFalse) { return condition ? whenTrue : whenFalse; }

        public static string obj2str(object value) { return value == null || value == DBNull.Value ? "" : value.ToString(); }

        public static string NumberToStr(object value) { return obj2str(value); }

        /// <summary>where + the fragment with {0}, {1}... filled by the values (quotes doubled).</summary>
        public static string str_add(string where, string fragment, params object[] values)
        {
            object[] esc = new object[values.Length];
            for (int i = 0; i < esc.Length; i++) esc[i] = obj2str(values[i]).Replace("'", "''");
            return where + (esc.Length == 0 ? fragment : string.Format(fragment, esc));
        }

        /// <summary>The fragment with {0}, {1}... filled by the values (quotes doubled).</summary>
        public static string str_add(string fragment, object[] values) { return str_add("", fragment, values); }

        public static DataTableSet GetDataSetByProduce(string procedure, string data)
        {
            throw new NotSupportedException("DBHelperSQLP.GetDataSetByProduce: the procedure call it makes is not in this repository.");
        }
    }
}
