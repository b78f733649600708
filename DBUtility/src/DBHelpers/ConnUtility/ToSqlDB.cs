using System.Data;
using DBUtility;

namespace ConnUtility
{
    /// <summary>Contexts and statements on a database.</summary>
    public class ToSqlDB
    {
        public static DbContext WebDB(object dbName) { return DbContext.Create(dbName); }

        /// <summary>Gives a context back: it is closed and released.</summary>
        public static void PoolDataBase(DbContext db)
        {
            if (db != null) db.Dispose();
        }

        public static DataTableSet RunProcedure(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return db.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTableSet ERPToSql(object connStr, string sql) { return SqlHelper.ExecuteDataset(connStr, sql); }

        /// <summary>Whether the named table is in the database: column index of its sysobjects count ("0" when it is not).</summary>
        public static string TableSchema(object connStr, string tableName, int index)
        {
            DataTable dt = SqlHelper.GetDataTable(connStr, CommandType.Text, "select count(*) from sysobjects where type='U' and name=@name", new System.Data.SqlClient.SqlParameter("@name", tableName));
            return System.Convert.ToString(dt.Rows[0][index]);
        }

        public static int WebExecuteNonQuery(object connStr, string sql) { return SqlHelper.ExecuteNonQuery(connStr, sql); }

        public static int ExecuteSql(object connStr, string sql) { return SqlHelper.ExecuteNonQuery(connStr, sql); }
    }
}
