using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Reads of the push-message tables on a connection.</summary>
    internal static class Query
    {
        /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
        public static DataSet Read(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
