using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the help texts and task schedules (the global database or an account set).</summary>
    internal static class CommonEntity
    {
        /// <summary>The rows of <paramref name="sql"/> on the default connection.</summary>
        public static DataTable ExecuteDataTable(string sql)
        {
            return Ado.Set(null, sql);
        }

        /// <summary>The rows of <paramref name="sql"/> on the account set <paramref name="dbName"/>.</summary>
        public static DataTable ExecuteDataTable(string dbName, string sql)
        {
            return Ado.Set(dbName, sql);
        }
    }
}
