using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class DbHelperMSSQLBss
    {
        /// <summary>Runs the statement on the signed-in user's account set.</summary>
        public static int ExecSql(string sql)
        {
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(LoginTicket.Current.DbName), sql);
        }
    }
}
