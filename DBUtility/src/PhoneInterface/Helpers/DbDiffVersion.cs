namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the DraleRa0 edition's login and boss reports.</summary>
    internal static class DbDiffVersion
    {
        /// <summary>The server connection of the login databases (the default connection; a helper takes the account set as its catalog).</summary>
        public static string GetConnLogin()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}
