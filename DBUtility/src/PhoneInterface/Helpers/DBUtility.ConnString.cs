namespace DBUtility
{
    /// <summary>The connections of the suggested-sales (entry code) jobs.</summary>
    internal static class ConnString
    {
        /// <summary>The NTP database's connection: appSettings/connectionStrings "NTPconnectionString", else the default connection.</summary>
        public static string NTPconnectionString
        {
            get { return DbConnectionProvider.Setting("NTPconnectionString") ?? DbConnectionProvider.DefaultConnection; }
        }
    }
}
