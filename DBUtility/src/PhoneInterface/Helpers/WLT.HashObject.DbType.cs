namespace WLT.HashObject
{
    /// <summary>The kind of database server of the ERP V3 account sets.</summary>
    internal static class DbType
    {
        /// <summary>The server kind the account sets are on (SQL Server); a context given it takes the account set's name as its database.</summary>
        public static SysLoginInfo.DbServerType GetDbTypeBySimpleName()
        {
            return SysLoginInfo.DbServerType.SqlServer;
        }
    }
}
