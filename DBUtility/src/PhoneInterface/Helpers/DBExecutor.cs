/*
 * Forwards statements to a DbContext, passing every argument unchanged, including the optional
 * transaction, timeout and command type.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Statements and procedures on a context (the ERP V3 edition's bill payments).</summary>
    internal static class DBExecutor
    {
        public static DataTable GetDataTable(DbContext db, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType? commandType)
        {
            return db.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// Returns whatever count db.ExecuteNonQuery gives; this class adds no checks.
        /// </summary>
        public static int ExecuteNonQuery(DbContext db, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType? commandType)
        {
            return db.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
