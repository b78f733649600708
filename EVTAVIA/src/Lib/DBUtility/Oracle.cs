/*
 * Runs one SQL text against the configured Oracle database through ADO.NET's provider factory. The
 * provider is found by its invariant name at run time, so configuration chooses it.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DBUtility
{
    /// <summary>
    /// The Oracle user database of the USB-key login: appSettings "OracleConnectionString" (and
    /// "OracleProvider", by default System.Data.OracleClient) name it.
    /// </summary>
    public static class Oracle
    {
        public static DataTable Gettable(string sql)
        {
            string connStr = ConfigurationManager.AppSettings["OracleConnectionString"];
            // Stops early with a configuration error rather than handing the provider an empty
            // connection string.
            if (string.IsNullOrEmpty(connStr)) throw new ConfigurationErrorsException("appSettings key 'OracleConnectionString' is not set");
            // A missing OracleProvider key falls back to the System.Data.OracleClient invariant
            // name. GetFactory throws if that provider is not registered.
            DbProviderFactory factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["OracleProvider"] ?? "System.Data.OracleClient");
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connStr;
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = conn.CreateCommand();
                adapter.SelectCommand.CommandText = sql;
                DataTable table = new DataTable();
                // Fill opens a closed connection itself and closes it again afterwards, so no
                // explicit Open is needed. The using block disposes the connection.
                adapter.Fill(table);
                return table;
            }
        }
    }
}
