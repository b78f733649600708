using DBUtility;

namespace WELRENIX.HistoricalVersion
{
    public static class StaticMethod
    {
        /// <summary>Runs SQL on the account-set database (DbHelperSQL.connectionString); the rows affected.</summary>
        public static int RunSql(string sql)
        {
            return DbHelperSQL.ExecuteSql(sql);
        }
    }
}
