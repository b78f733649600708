using System;
using System.Data;

namespace DBUtility
{
    /// <summary>Statements on a database, database first.</summary>
    public class DBHelpSQLServer
    {
        public static int Run(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static DataTable SelectDataTable(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static int GetValue(string dbName, string sql) { return Convert.ToInt32(Ado.Value(dbName, sql) ?? 0); }

        /// <summary>Column index of the first row as text ("" when there is no row).</summary>
        public static string GetValueString(string dbName, string sql, int index)
        {
            DataTable dt = Ado.Set(dbName, sql);
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }
    }
}
