namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of ERPA8Top_98_3's Dapper jobs.</summary>
    internal static class DapperHelperFactory
    {
        public static DbContext GetDbContext(string DBName) { return DbContext.Create(DBName); }
    }
}
