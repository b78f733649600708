namespace DBUtility.WEBEditionName
{
    internal static class DataBaseAPI
    {
        /// <summary>A helper on the account set.</summary>
        public static AccountSetSql ReturnDB(string DBName)
        {
            return new AccountSetSql(DBName);
        }
    }
}
