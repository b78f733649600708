namespace DBUtility.PhoneInterface
{
    /// <summary>The application server's settings.</summary>
    internal static class AppServerConfig
    {
        /// <summary>The application's server connection (the default connection).</summary>
        public static string ApplicationDBConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }
    }
}
