using DBUtility;
using System.Data.SqlClient;

namespace Holders
{
    /// <summary>Runs the statement with the text as its one parameter (the picture parameter ExecuteSqlInsertImg uses).</summary>
    public static class NonQueryHolder
    {
        public static int Execute(DbHelperSQL db, string sql, string value) => DbHelperSQL.ExecuteSql(db.Connection, sql, new SqlParameter("@fs", (object)value ?? System.DBNull.Value));
    }
}
