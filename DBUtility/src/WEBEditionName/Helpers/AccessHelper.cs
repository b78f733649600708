namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of ERPA8Top_98_3's attendance jobs.</summary>
    internal sealed class AccessHelper
    {
        private static readonly AccessHelper instance = new AccessHelper();

        public static AccessHelper GetInstance()
        {
            return instance;
        }

        /// <summary>The connection string of the account set (the SQL Server helpers take it).</summary>
        public string ConnectionStr(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}
