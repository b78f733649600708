using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the HH edition's receipt tables on an account set.</summary>
    internal static class HHPublicDBHelper
    {
        private static readonly ConnectionNames connection = new ConnectionNames();

        public static ConnectionNames Connection
        {
            get { return connection; }
        }

        /// <summary>The result sets of <paramref name="sql"/> on that connection, the first named <paramref name="tableName"/>.</summary>
        public static DataSet Query(string connectionString, string sql, string tableName)
        {
            DataSet ds = Ado.Set(connectionString, sql);
            if (!string.IsNullOrEmpty(tableName) && ds.Tables.Count > 0) ds.Tables[0].TableName = tableName;
            return ds;
        }

        internal sealed class ConnectionNames
        {
            /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
            public string ConnectionString(string dbName)
            {
                return DbConnectionProvider.Resolve(dbName);
            }
        }
    }
}
