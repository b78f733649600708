namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of IxreDex_12_0's jobs (DbConn.Db(db)).</summary>
    internal static class DbConn
    {
        public static DbContext Db(string DBName) { return DbContext.Create(DBName); }
    }
}
