namespace DBUtility.WEBEditionName
{
    internal static class GlobalStaticObj
    {
        /// <summary>The server-level connection string that ElvaRex_3 binds to an account set.</summary>
        public static string OldWebUrl
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }
    }
}
