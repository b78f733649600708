namespace DBUtility.WEBEditionName
{
    internal static class dbbase
    {
        /// <summary>A helper on the account set.</summary>
        public static AccountSetSql getDbhPubs(string DBName)
        {
            return new AccountSetSql(DBName);
        }
    }
}
