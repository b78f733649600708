/*
 * Gives the signed-in user's id from the current login ticket's UserId.
 */
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    public static class SessionHandler
    {
        /// <summary>The signed-in user's id.</summary>
        public static string EmployeeID
        {
            get { return LoginTicket.Current.UserId; }
        }
    }
}
