/*
 * Forwards the connection and SQL to Ado.Value, returning its object unconverted.
 */
namespace DBUtility.WEBEditionName
{
    internal static class SqlSplicingAttachDB
    {
        public static object ExecuteScalar(object connection, string sql)
        {
            return Ado.Value(connection, sql);
        }
    }
}
