namespace DBUtility.WEBEditionName
{
    /// <summary>The account set the web editions work on.</summary>
    internal sealed class AccountHelper
    {
        public static readonly AccountHelper Instance = new AccountHelper();

        /// <summary>The connection string of the account set.</summary>
        public string SetCurSystem(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}
