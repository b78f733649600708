using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements run on the signed-in user's account-set database.</summary>
    public static class operationDB
    {
        public static int ExecuteNonQuery(string sql)
        {
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(LoginTicket.Current.DbName), sql);
        }
    }
}
