using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts and queries of the ERP A8 edition's balance reports.</summary>
    internal static class CommandQueryHelper
    {
        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public static DbContext CreateContext(string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>The rows of <paramref name="sql"/> on the context, as a table (no model class).</summary>
        public static DataTable GetNoModelTable(DbContext db, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return db.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
