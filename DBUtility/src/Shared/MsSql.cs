namespace Model.WEBEditionName
{
    /// <summary>SQL Server access of the IxreDex edition, on an account set's database.</summary>
    public static class MsSql
    {
        public static string GetConnectionString(string dbName) { return DBUtility.DbConnectionProvider.Resolve(dbName); }

        public static System.Data.DataTable GetDataTable(string connStr, string sql) { return DBUtility.Ado.Set(connStr, sql); }
    }
}
