namespace DBUtility.WEBEditionName
{
    /// <summary>Named connections of WebEditionQueryProvider's jobs (Web.config entry by name, else the server connection with that database).</summary>
    internal sealed class ConfigurationSet
    {
        private static readonly ConfigurationSet instance = new ConfigurationSet();

        public static ConfigurationSet GetInstance() { return instance; }

        public string DBIndex(string name) { return DbConnectionProvider.Resolve(name); }
    }
}
