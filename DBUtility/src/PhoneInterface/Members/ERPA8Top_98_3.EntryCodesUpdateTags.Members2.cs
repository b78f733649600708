namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>The schema the product tables live in.</summary>
        private string dbo = "dbo";

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        private static DbHelperSQL GetDBHelper(string dbName)
        {
            return new DbHelperSQL(DbHelperSQL.connectionString, dbName);
        }
    }
}
