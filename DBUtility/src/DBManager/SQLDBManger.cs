/*
 * Builds a SQL Server helper for a named database from the configured server connection string,
 * fixed login credentials and that name as the catalog.
 */
using System.Data.SqlClient;

namespace DBUtility.DBManager
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    public partial class SQLDBManger
    {
        public SQLDBManger()
        {}

        /// <summary>
        /// 获取数据连接
        /// 通过数据库名字连接和密码通配
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public DbHelperSQL getDbHelper(string DBName)
        {
            DbHelperSQL dbHelper = new DbHelperSQL();
            // The builder parses the combined string, so the appended uid and pwd keys land in its
            // User ID and Password fields.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConfigHelper.GetServerConnection() + ";uid=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD;");
            // A null name becomes an empty catalog, since the builder would not accept null here.
            builder.InitialCatalog = DBName ?? string.Empty;
            dbHelper = new DbHelperSQL(builder.ConnectionString);
            return dbHelper;
        }

    }
}
