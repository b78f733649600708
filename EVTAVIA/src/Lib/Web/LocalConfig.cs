/*
 * Connection string of the signed-in user's account-set database.
 */
namespace EVTAVIA.Controllers
{
    public static class LocalConfig
    {
        /// <summary>The signed-in user's account-set database.</summary>
        public static string ConnectionString
        {
            // It is built again on each read, so it follows the current request's login.
            get { return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName); }
        }
    }
}
