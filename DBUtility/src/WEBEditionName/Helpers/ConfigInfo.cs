namespace DBUtility.WEBEditionName
{
    /// <summary>Configured connections of the loading-place jobs.</summary>
    internal sealed class ConfigInfo
    {
        private static readonly ConfigInfo instance = new ConfigInfo();

        public static ConfigInfo Instance()
        {
            return instance;
        }

        /// <summary>The server-level connection string the helpers bind to an account set.</summary>
        public string Drdp
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }
    }
}
