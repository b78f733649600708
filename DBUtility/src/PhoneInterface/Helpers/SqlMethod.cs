using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Statements of the pigeon-club plans and birds on a connection.</summary>
    internal static class SqlMethod
    {
        /// <summary>True when the query gives a true value (a count above zero; see DbHelperSQL.Exists).</summary>
        public static bool Exists(string connection, string sql)
        {
            return DbHelperSQL.Exists(connection, sql);
        }

        /// <summary>Runs a statement; the number of rows it changed.</summary>
        public static int ExecuteSql(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }

        public static DataSet Query(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
