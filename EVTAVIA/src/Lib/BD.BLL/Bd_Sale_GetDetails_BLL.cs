using System.Data;
using EVTAVIA.Controllers;

namespace BD.BLL
{
    /// <summary>The lines of one customer-card bill, from the user's ERP edition.</summary>
    public static class Bd_Sale_GetDetails_BLL
    {
        public static DataTable Bd_Sale_GetDetails(string connectionString, string billnumberid, LoginTicket user)
        {
            return Editions.Web(user.EditionName).GetDetails(billnumberid, user.DbName);
        }
    }
}
