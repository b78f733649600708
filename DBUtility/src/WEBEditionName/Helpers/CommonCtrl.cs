using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of IxreDex_12_0's goods queries.</summary>
    internal static class CommonCtrl
    {
        /// <summary>The company's connection string from its [prefix, server, database] (the default connection's login).</summary>
        public static string strcon_Company(string[] connectionInfo)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(DbConnectionProvider.DefaultConnection);
            b.DataSource = connectionInfo[1];
            b.InitialCatalog = connectionInfo[2];
            return b.ConnectionString;
        }

        public static SqlConnection GetSqlConn(string connection) { return Ado.Sql(connection); }

        public static DataTable RunSqlDataTable(SqlConnection connection, string sql)
        {
            using (connection)
                return Ado.Table(connection, sql);
        }
    }
}
