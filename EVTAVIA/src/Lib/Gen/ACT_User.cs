using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class ACT_User
    {
        /// <summary>The users of a company: the query is not in this repository.</summary>
        public static DataTable GetUserList(string companyID, string filter, DbContext current)
        {
            throw Lacking.Of("ACT_User.GetUserList");
        }
    }
}
