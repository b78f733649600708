namespace DBUtility.WEBEditionName
{
    internal static class PubFun
    {
        /// <summary>The server-level connection string that account sets are attached to.</summary>
        public static string AttachDBString()
        {
            return DbConnectionProvider.DefaultConnection;
        }
    }
}
