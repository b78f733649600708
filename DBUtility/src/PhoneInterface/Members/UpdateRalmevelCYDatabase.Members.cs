using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The connection and result helpers the data-package queries of this class call.</summary>
    public partial class UpdateRalmevelCYDatabase
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>'s database of that kind.</summary>
        private static string GetConnectionStringByDbName(string dbName, ConfigDbType type)
        {
            return PubConstant.GetConnectionString(dbName);
        }

        /// <summary>The kind of server that holds the account set (its connection's provider name).</summary>
        private static string GetServerSqlType(string dbName)
        {
            return "System.Data.SqlClient";
        }

        /// <summary>A query's rows as they go into the phone's data package: the table as the server gave it.</summary>
        private static DataTable UpdateRalmevelCYDataSet(DataTable table, string serverSqlType)
        {
            return table ?? new DataTable();
        }
    }
}
