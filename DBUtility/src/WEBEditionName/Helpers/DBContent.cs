namespace DBUtility.WEBEditionName
{
    /// <summary>The server connection of ElvaRex_3's attribute jobs.</summary>
    internal static class DBContent
    {
        public static string CreateConnectionString() { return DbConnectionProvider.DefaultConnection; }
    }
}
