namespace DBUtility.PhoneInterface
{
    /// <summary>Where the PDA's stocks instances (one database each) are.</summary>
    internal static class DbService
    {
        internal static class DBServiceHelper
        {
            /// <summary>The server connection of the PDA databases (the default connection; a context takes the instance as its catalog).</summary>
            public static string GetPdaDBName()
            {
                return DbConnectionProvider.DefaultConnection;
            }
        }
    }
}
