/*
 * Passes sql on a connection to Ado: Exec for a count, Set for a DataSet, and Value for a single
 * value.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class DBUtilitySQLHelper
    {
        public static int ExecuteNonQuery(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }

        public static DataSet ExecuteDataSet(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }

        /// <summary>
        /// Returns Ado.Value's object unchanged, so callers cast it themselves.
        /// </summary>
        public static object ExecuteScalar(string connection, string sql)
        {
            return Ado.Value(connection, sql);
        }
    }
}
