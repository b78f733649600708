namespace DBUtility.WEBEditionName
{
    /// <summary>The server connection of ElvaRex_3's accounting queries.</summary>
    internal static class CommonHelper
    {
        public static string GetConnectionString() { return DbConnectionProvider.DefaultConnection; }
    }
}
