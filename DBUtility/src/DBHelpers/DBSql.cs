using System;

namespace DBUtility
{
    /// <summary>Runs the installer's SQL on the SQL Server connection the configuration tool set (DbHelperSQL.connectionString).</summary>
    public static class DBSql
    {
        public static int Execute(string sql)
        {
            return DbHelperSQL.ExecuteSql(sql);
        }

        public static T ExecuteScalar<T>(string sql)
        {
            object value = DbHelperSQL.GetSingle(sql);
            return value == null || value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
