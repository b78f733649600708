using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public class DataAccess
    {
        public static string GetConnectionStr() { return DbConnectionProvider.DefaultConnection; }

        /// <summary>connStr on database dbName.</summary>
        public static string AddBase(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        /// <summary>The number of rows the query returns.</summary>
        public static int GetDataRows(object connStr, string sql) { return ((DataTable)Ado.Set(connStr, sql)).Rows.Count; }

        /// <summary>The value of a count query.</summary>
        public static int GetDataTableCount(object connStr, string sql) { return Convert.ToInt32(Ado.Value(connStr, sql) ?? 0); }

        public static DataTableSet Query(object connStr, string sql) { return Ado.Set(connStr, sql); }

        /// <summary>
        /// The name of column columnIndex of what sql selects (a field of a table), or "3" when
        /// the query cannot run there (the table or the field is missing).
        /// </summary>
        public static string JudgmentFieldToTable(object connStr, string sql, int columnIndex)
        {
            try
            {
                DataTable table = Ado.Set(connStr, sql);
                return table.Columns.Count > columnIndex ? table.Columns[columnIndex].ColumnName : "3";
            }
            catch (SqlException)
            {
                return "3";
            }
        }

        /// <summary>The length of a filter value (0 when it is empty): a date has 10 characters, a range more.</summary>
        public static int CompareData_NUM(string value)
        {
            return string.IsNullOrEmpty(value) ? 0 : value.Trim().Length;
        }

        public DbHelperSQL GetDbHelper(string dbName) { return new DbHelperSQL(dbName); }
    }
}
