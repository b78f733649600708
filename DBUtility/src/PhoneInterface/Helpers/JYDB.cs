using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Statements and existence checks of the sign-in and image tables on a connection.</summary>
    internal static class JYDB
    {
        /// <summary>Runs <paramref name="sql"/>; the number of rows it changed.</summary>
        public static int ExecuteSql(string connectionString, string sql)
        {
            return Ado.Exec(connectionString, sql);
        }

        /// <summary>True when the query <paramref name="sql"/> returns at least one row.</summary>
        public static bool ExistsDate(string connectionString, string sql)
        {
            DataTable dt = Ado.Set(connectionString, sql);
            return dt.Rows.Count > 0;
        }
    }
}
