using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The database provider the data-package queries of ElvaRex_3 run through.</summary>
    internal static class BaseFactory
    {
        internal static class DBProvider
        {
            /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
            public static DataSet ExecuteDataSet(string connectionString, CommandType commandType, string sql)
            {
                return Ado.Set(connectionString, sql, null, commandType);
            }
        }
    }
}
