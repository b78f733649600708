using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The company databases (MySQL) of the ElvaRex 3 edition's delivery bills.</summary>
    internal class MySqlDbConn
    {
        public static readonly MySqlDbConn Instance = new MySqlDbConn();

        /// <summary>The rows <paramref name="sql"/> returns on the company database <paramref name="dbName"/> (see DbHelperMySQL.ConnectionString).</summary>
        public DataTable GetTableResult(string sql, string dbName)
        {
            return DbHelperMySQL.Query(dbName, sql);
        }

        /// <summary>A context on the company database <paramref name="dbName"/>.</summary>
        public DbContext CreateDbContext(string dbName)
        {
            return new DbContext(DbHelperMySQL.Connection(dbName));
        }
    }
}
