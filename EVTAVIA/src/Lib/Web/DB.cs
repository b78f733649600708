using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements on the signed-in user's account-set database.</summary>
    public class DB
    {
        private readonly string connectionString;

        public DB(string connectionString, WebUser user)
        {
            this.connectionString = connectionString;
        }

        public static string GetConnectionString()
        {
            return PubConstant.GetConnectionString(LoginTicket.Current.DbName);
        }

        /// <summary>Runs the statements: 1 when they changed a row, else 0.</summary>
        public int Update(string sql)
        {
            return DbHelperSQL.ExecuteSql(connectionString, sql) > 0 ? 1 : 0;
        }
    }
}
