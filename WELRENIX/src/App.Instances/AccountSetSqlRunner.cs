using DBUtility;

namespace App.Instances
{
    /// <summary>Runs SQL on the account-set database (DbHelperSQL.connectionString).</summary>
    public static class AccountSetSqlRunner
    {
        public static int Run(string sql) => DbHelperSQL.ExecuteSql(sql);

        public static int Invoke(string sql) => DbHelperSQL.ExecuteSql(sql);
    }
}
