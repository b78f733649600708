namespace WLT.HashObject
{
    /// <summary>Login information of the web console: the kind of database server (DbContext.DbType).</summary>
    public static class SysLoginInfo
    {
        public enum DbServerType
        {
            SqlServer,
            AzureSQL
        }
    }
}
