using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Statements that store a text (the product-type titles).</summary>
    internal static class CommandExecutor
    {
        /// <summary>Runs the statement with <paramref name="content"/> as its @content parameter; the rows it changed.</summary>
        public static int Execute(DbHelperSQL db, string sql, string content)
        {
            SqlParameter p = new SqlParameter("@content", SqlDbType.NText);
            p.Value = (object)content ?? System.DBNull.Value;
            return Ado.Exec(db.Connection, sql, new[] { p });
        }
    }
}
