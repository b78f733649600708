/*
 * Forwards each call to Ado with the arguments swapped into database-then-SQL order; GetScalar
 * differs from ExecuteScalar only by converting to text.
 */
using System;

namespace DBUtility
{
    /// <summary>Statements on a database, SQL first.</summary>
    public class DBCenter
    {
        /// <summary>
        /// Convert.ToString turns a null or DBNull result into an empty string.
        /// </summary>
        public static string GetScalar(string sql, string dbName) { return Convert.ToString(Ado.Value(dbName, sql)); }

        public static DataTableSet GetDataSet(string sql, string dbName) { return Ado.Set(dbName, sql); }

        public static int ExecuteNonQuery(string sql, string dbName) { return Ado.Exec(dbName, sql); }

        public static object ExecuteScalar(string sql, string dbName) { return Ado.Value(dbName, sql); }
    }
}
