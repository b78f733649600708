namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of WebEditionQueryProvider's carload jobs.</summary>
    internal static class DbContexts
    {
        public static DbContext GetDbContext(string DBName) { return DbContext.Create(DBName); }
    }
}
