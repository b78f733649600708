using System.Data;

namespace DBUtility
{
    /// <summary>
    /// Queries of the base-info numbering tables (erp_baseinfo, erp_bs_autocode: MySQL's SQL, on
    /// the connection BSPubMethod.ReturnDb gives) and the context of the bill-type lookups.
    /// </summary>
    internal static class DBMgr
    {
        /// <summary>The rows of <paramref name="sql"/> on a MySQL connection, as a table named <paramref name="tableName"/>.</summary>
        public static DataTable GetDataTable(string connection, string sql, string tableName)
        {
            using (IDbConnection conn = DbHelperMySQL.Connection(connection))
            {
                DataTable dt = Ado.Table(conn, sql);
                if (!string.IsNullOrEmpty(tableName)) dt.TableName = tableName;
                return dt;
            }
        }

        /// <summary>Runs a statement on a MySQL connection; the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string connection, string sql)
        {
            return DbHelperMySQL.ExecuteSql(connection, sql);
        }

        /// <summary>A context on the account set <paramref name="dbName"/> (the SQL Server account sets: the type is not needed for them).</summary>
        public static DbContext GetDbContext(object dbType, string dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}
