using System;
using System.Data;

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

        public DbHelperSQL GetDbHelper(string dbName) { return new DbHelperSQL(dbName); }
    }
}
