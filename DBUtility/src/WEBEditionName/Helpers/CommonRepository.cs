namespace DBUtility.WEBEditionName
{
    /// <summary>The server-management connection of IxreDex_12_0's stock queries.</summary>
    internal static class CommonRepository
    {
        public static string getServerManagementConnString() { return DbConnectionProvider.DefaultConnection; }
    }
}
