namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of ElvaRex_3's attribute jobs.</summary>
    internal static class DBManageService
    {
        /// <summary>A context on the server connection with its database set to DBName.</summary>
        public static DbContext GetDbContext(string connection, string DBName) { return new DbContext(connection, DBName); }
    }
}
