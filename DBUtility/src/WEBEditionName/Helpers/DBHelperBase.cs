namespace DBUtility.WEBEditionName
{
    internal static class DBHelperBase
    {
        /// <summary>The server-level connection string the helpers bind to an account set.</summary>
        public static string GetConnectionObject()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}
