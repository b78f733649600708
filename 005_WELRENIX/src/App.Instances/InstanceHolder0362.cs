using DBUtility;

namespace App.Instances
{
    /// <summary>Runs SQL on the account-set database (DbHelperSQL.connectionString).</summary>
    public static class InstanceHolder0362
    {
        public static int Invoke(string sql) => DbHelperSQL.ExecuteSql(sql);
    }
}
