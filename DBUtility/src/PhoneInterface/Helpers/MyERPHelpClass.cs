namespace DBUtility.PhoneInterface
{
    /// <summary>The ERP helpers of the security-bill queries.</summary>
    internal sealed class MyERPHelpClass
    {
        private static readonly MyERPHelpClass instance = new MyERPHelpClass();

        public static MyERPHelpClass GetInstance()
        {
            return instance;
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public DbHelperSQL GetDbHelper(string dbName)
        {
            return new DbHelperSQL(DbHelperSQL.connectionString, dbName);
        }
    }
}
