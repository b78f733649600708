namespace DBUtility.WEBEditionName
{
    internal sealed class DatabaseHelper
    {
        /// <summary>A helper on the account set.</summary>
        public AccountSetSql DB(string DBName)
        {
            return new AccountSetSql(DBName);
        }
    }
}
