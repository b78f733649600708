/*
 * Gives the signed-in user's database name, read from LoginTicket.Current on every access.
 */
namespace EVTAVIA.Controllers
{
    public static class SessionCache
    {
        /// <summary>The signed-in user's database.</summary>
        public static string DBUserName
        {
            get { return LoginTicket.Current.DbName; }
        }
    }
}
