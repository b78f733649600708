namespace DBUtility.WEBEditionName
{
    /// <summary>SQL fragments the web console keeps in configuration.</summary>
    internal static class WESystemConfig
    {
        internal static class WEBConfigHelper
        {
            /// <summary>The appSettings value of the key; an error names the key when it is not set.</summary>
            public static string GetSingleString(string key)
            {
                return DbConnectionProvider.Text(key);
            }
        }
    }
}
