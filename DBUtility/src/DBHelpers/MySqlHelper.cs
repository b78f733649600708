using System.Data;

namespace DBUtility
{
    /// <summary>
    /// SQL Server helper of the web editions (its callers' SQL is T-SQL: WITH(NOLOCK),
    /// OFFSET ... FETCH), on a connection string or a database name.
    /// </summary>
    public class MySqlHelper
    {
        public static object ExecuteScalar(object conn, CommandType commandType, string sql) { return Ado.Value(conn, sql, null, commandType); }

        public static DataTable GetDataTable(object conn, CommandType commandType, string sql) { return Ado.Set(conn, sql, null, commandType); }

        /// <summary>A context on the web database dbName.</summary>
        public static DbContext ConnectionWEB(string dbName)
        {
            DbContext db = DbContext.Create(dbName);
            db.DbName = dbName;
            return db;
        }
    }
}
