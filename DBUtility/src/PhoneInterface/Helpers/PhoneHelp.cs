using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the phone notices and bills on a connection.</summary>
    internal static class PhoneHelp
    {
        /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
        public static DataSet Query(string connectionString, string sql)
        {
            return Ado.Set(connectionString, sql);
        }
    }
}
