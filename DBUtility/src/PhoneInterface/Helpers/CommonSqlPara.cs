using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries with parameter objects on a merchant's context (the ElvaRex 3 edition's orders).</summary>
    internal static class CommonSqlPara
    {
        /// <summary>The rows of <paramref name="sql"/> on the context; param: an object whose members are the @parameters.</summary>
        public static DataTable ExecuteDataTable(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null)
        {
            return db.ExecuteDataTable(sql, param, transaction, commandTimeout);
        }

        /// <summary>Every result set of <paramref name="sql"/> on the context.</summary>
        public static DataTable[] ExecuteDataTables(DbContext db, string sql, object param = null)
        {
            return db.ExecuteDataSet(sql, param);
        }
    }
}
