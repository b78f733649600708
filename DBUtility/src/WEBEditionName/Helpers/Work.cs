namespace DBUtility.WEBEditionName
{
    /// <summary>ElvaRex_3's report queries.</summary>
    internal sealed class Work
    {
        /// <summary>A helper on the account set.</summary>
        public AccountSetSql Query(string DBName)
        {
            return new AccountSetSql(DBName);
        }
    }
}
