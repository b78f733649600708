namespace DBUtility.WEBEditionName
{
    /// <summary>The remote (registration) database of ElvaRex_3's registration jobs.</summary>
    internal static class RLConnString
    {
        /// <summary>appSettings "RemoteConnString"; an error names the setting when it is not set.</summary>
        public static string RemoteConnString(string DbName)
        {
            return DbConnectionProvider.Text("RemoteConnString");
        }
    }
}
