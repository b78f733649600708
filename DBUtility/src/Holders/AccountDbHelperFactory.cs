using DBUtility;

namespace Holders
{
    /// <summary>The DB helper bound to an account-set database (the factory's GetDbHelper).</summary>
    public static class AccountDbHelperFactory
    {
        public static DbHelperSQL Serialize(DbHelperFactory factory, string dbName) => Holders.DtHelper.GetWebSQLHelper(dbName);
    }
}
