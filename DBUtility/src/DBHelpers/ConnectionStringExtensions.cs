using System.Data;

namespace DBUtility
{
    /// <summary>Statements run on a connection string (or database name) as receiver: conn.ToDataTable(sql).</summary>
    public static class ConnectionStringExtensions
    {
        public static DataTable ToDataTable(this string connStr, string sql) { return Ado.Set(connStr, sql); }

        public static int ExecuteNonquery(this string connStr, string sql) { return Ado.Exec(connStr, sql); }

        /// <summary>Rows affected; the image goes in as the parameter @fs (see DbHelperSQL.ExecuteSqlInsertImg).</summary>
        public static int ExecuteNonqueryInsertbinary(this string connStr, string sql, byte[] image)
        {
            return new DbHelperSQL(connStr).ExecuteSqlInsertImg(sql, image);
        }
    }
}
