using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts and queries of the HH H5 edition's product and order jobs.</summary>
    internal static class DapperExtension
    {
        /// <summary>A context on the store database <paramref name="dbName"/>.</summary>
        public static DbContext InitContext(string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>A context on the store database <paramref name="dbName"/> (every kind of context is a SQL Server one).</summary>
        public static DbContext InitContext(string dbName, int kind)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>The rows of <paramref name="sql"/> on the default connection (the SQL names the database).</summary>
        public static DataTable ExecuteQueryDataTable(string sql)
        {
            return Ado.Set(null, sql);
        }

        /// <summary>The PDA picking request (a JSON text) run on a context: how it is carried out is not in this repository.</summary>
        public static DataTable ExecuteQueryDataTable(DbContext context, string request, DataTable table)
        {
            throw NotInRepository.Rule("DapperExtension.ExecuteQueryDataTable(request)");
        }
    }
}
