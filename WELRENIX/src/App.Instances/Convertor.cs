using DBUtility;

namespace App.Instances
{
    /// <summary>Runs a batch of SQL on the account-set database (DbHelperSQL.connectionString).</summary>
    public static class Convertor
    {
        public static int GlobalExecuteSql(string sql)
        {
            return DbHelperSQL.ExecuteSql(sql);
        }
    }
}
