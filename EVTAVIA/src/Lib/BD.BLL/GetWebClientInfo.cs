/*
 * Builds the connection string for the database named in the current login ticket, through
 * PubConstant.
 */
using EVTAVIA.Controllers;

namespace BD.BLL
{
    /// <summary>The signed-in user's account-set database.</summary>
    public static class GetWebClientInfo
    {
        public static string GetConnectionString
        {
            get { return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName); }
        }
    }
}
