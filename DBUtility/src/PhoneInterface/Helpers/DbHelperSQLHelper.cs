using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The existence check of the uploaded-image table (DbHelperSQL.Exists).</summary>
    internal static class DbHelperSQLHelper
    {
        public static bool Exists(string connectionString, string sql, params SqlParameter[] parameters)
        {
            return DbHelperSQL.Exists(connectionString, sql, parameters);
        }
    }
}
