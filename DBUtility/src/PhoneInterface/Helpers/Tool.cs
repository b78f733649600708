using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Small helpers of the WLT bill code: empty tables, contexts and queries.</summary>
    internal static class Tool
    {
        /// <summary>True when the text is null or empty.</summary>
        public static bool IsNull(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        internal static class DalAC
        {
            public static DataTable CreateNewDataTable()
            {
                return new DataTable();
            }
        }

        internal static class Config
        {
            /// <summary>The connection string the contexts start from (the add-on's default connection).</summary>
            public static string DBConnectionString
            {
                get { return DbFactory.ConnectionString; }
            }
        }

        internal static class DbContext
        {
            /// <summary>A context on database <paramref name="dbName"/> of that server.</summary>
            public static DBUtility.DbContext Create(string connectionString, string dbName)
            {
                return DbFactory.CreateDbContext(connectionString, dbName);
            }
        }

        internal static class DalHelp
        {
            /// <summary>The rows <paramref name="sql"/> returns (parameters from the object's properties).</summary>
            public static DataTable GetTabelBySql(DBUtility.DbContext context, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
            {
                return context.QueryDataTable(sql, param, transaction, commandTimeout, commandType);
            }
        }
    }
}
