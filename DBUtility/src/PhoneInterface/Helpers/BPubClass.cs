using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The stock-shortage query's helper (T-SQL on the connection DBConnect gives).</summary>
    internal static class BPubClass
    {
        internal static class SqlDB
        {
            internal static class DBHelperMySql
            {
                /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
                public static DataSet Query(string connectionString, string sql)
                {
                    return Ado.Set(connectionString, sql);
                }
            }
        }
    }
}
