using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class ExcuteSqlConnector
    {
        /// <summary>The rows of sql on the server connection with its catalog set to the account set.</summary>
        public static DataTable ExceSqlReturnNew(string connection, string DBName, string sql)
        {
            return Ado.Set(DbConnectionProvider.WithCatalog(connection, DBName), sql).ToDataTable();
        }
    }
}
