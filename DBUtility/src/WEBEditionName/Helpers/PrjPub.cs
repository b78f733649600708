/*
 * Supplies the server-level connection string and runs SQL against one account set on it: CommonDB
 * sets the catalog to DBName first, then queries or executes.
 */
namespace DBUtility.WEBEditionName
{
    internal static class PrjPub
    {
        /// <summary>The server-level connection string.</summary>
        public static string CurrentNewConnectString()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The ERP database of the account set: the account set itself.</summary>
        public static string GetDBNameK3ByDBNameNew(string DBName)
        {
            // The account-set name is returned unchanged, null included.
            return DBName;
        }
    }

    internal static class CommonDB
    {
        public static System.Data.DataTable GetDataTable(string connection, string DBName, string sql)
        {
            // Reads the rows through Ado.Set on the connection bound to DBName's catalog.
            return Ado.Set(DbConnectionProvider.WithCatalog(connection, DBName), sql).ToDataTable();
        }

        public static int ExecuteSql(string connection, string DBName, string sql)
        {
            // Returns the number Ado.Exec gives back for the statement.
            return Ado.Exec(DbConnectionProvider.WithCatalog(connection, DBName), sql);
        }
    }
}
