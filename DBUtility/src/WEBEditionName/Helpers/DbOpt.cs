namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of ElvaRex_3's web jobs.</summary>
    internal static class DbOpt
    {
        /// <summary>A context on the account set.</summary>
        public static DbContext WEB(string DBName) { return DbContext.Create(DBName); }
    }
}
