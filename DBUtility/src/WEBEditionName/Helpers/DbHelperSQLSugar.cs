/*
 * Runs SQL through Ado: Query returns the result sets, while ExecuteSql and ExecuteNonQuery make
 * the same call and return Ado.Exec's integer.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class DbHelperSQLSugar
    {
        public static DataSet Query(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }

        public static int ExecuteSql(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }

        public static int ExecuteNonQuery(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }
    }
}
