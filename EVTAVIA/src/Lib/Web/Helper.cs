using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class Helper
    {
        /// <summary>A context on the signed-in user's account-set database.</summary>
        public static DbContext GetDbContext(string companyId, string userId)
        {
            return new DbContext(PubConstant.GetConnectionString(LoginTicket.Current.DbName));
        }
    }
}
