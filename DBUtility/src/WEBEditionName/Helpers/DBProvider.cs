/*
 * Wraps Ado for a given connection: Select returns a DataTable, and ExecuteNonQuery returns
 * Ado.Exec's count.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class DBProvider
    {
        /// <summary>
        /// Callers reach this nested static class as DBProvider.DbProviderFactory.
        /// </summary>
        internal static class DbProviderFactory
        {
            public static DataTable Select(string connection, string sql)
            {
                return Ado.Set(connection, sql).ToDataTable();
            }

            public static int ExecuteNonQuery(string connection, string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }
    }
}
