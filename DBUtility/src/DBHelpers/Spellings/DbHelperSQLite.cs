using System;
using System.Data;
using System.Data.SQLite;

namespace DBUtility
{
    /// <summary>SQLite helper on one settable connection (the configuration tool's database, by default the register at the path PageAddAccountSet.BindDbName sets).</summary>
    public class DbHelperSQLite
    {
        public static string connectionString = String.Format(@"Data Source={0}Software\分布式账套数据库服务\企业运营管理系统自动部署服务工具2012\ERPServer.db", AppDomain.CurrentDomain.BaseDirectory);

        public static int ExecuteSql(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteNonQuery(connectionString, sql, p); }

        public static DataTableSet Query(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteDataset(connectionString, sql, p); }

        public static object GetSingle(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteScalar(connectionString, sql, p); }
    }
}
