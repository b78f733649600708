namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the 12.0 edition's company queries.</summary>
    internal static class CommonBaseArgumentsSifting
    {
        /// <summary>The server connection (the default connection; a context takes the company as its database).</summary>
        public static string UQueryConnectionString()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}
