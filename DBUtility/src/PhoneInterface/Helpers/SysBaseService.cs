namespace DBUtility.PhoneInterface
{
    /// <summary>The system service's connection.</summary>
    internal static class SysBaseService
    {
        /// <summary>The server connection (the default connection; a context takes the account set as its database).</summary>
        public static string ConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }
    }
}
