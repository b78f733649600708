using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The data class of the visit plans and of the phone configuration table. Its plan insert is
    /// not in this repository: it fails, naming itself.
    /// </summary>
    internal static class dal
    {
        /// <summary>Inserts a visit plan header (the plan table and its columns are not in this repository).</summary>
        public static int Insert(string dbName, Model.Belrator_EmBaiCusPlan info)
        {
            throw NotInRepository.Rule("dal.Insert");
        }

        /// <summary>The rows of <paramref name="sql"/> on the account set <paramref name="dbName"/> ("" = the default connection).</summary>
        public static DataTable GetDataTable(string sql, string dbName)
        {
            return Ado.Set(dbName, sql);
        }

        /// <summary>The connection string <paramref name="connection"/> (or named connection) with its catalog set to <paramref name="dbName"/>.</summary>
        public static string LieToConnectString(string connection, string dbName)
        {
            return DbConnectionProvider.WithCatalog(DbConnectionProvider.Resolve(connection), dbName);
        }

        /// <summary>Runs a statement on the default connection; the number of rows it changed.</summary>
        public static int dbExecuteSqlForMD(string sql)
        {
            return Ado.Exec(null, sql);
        }
    }
}
