using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>SQL Server queries of the customer (visit) reports on a connection.</summary>
    internal static class SnapHelper
    {
        /// <summary>The first column of the first row (null when there is none).</summary>
        public static object GetScalar(string connection, string sql)
        {
            return Ado.Value(connection, sql);
        }

        public static DataTable GetSQLServerDataTable(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
