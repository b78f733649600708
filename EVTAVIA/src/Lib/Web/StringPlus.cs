namespace EVTAVIA.Controllers
{
    public static class StringPlus
    {
        /// <summary>The dispatch mode set for the signed-in user's account set.</summary>
        public static string GetDispatchMode(string userName, string connectionString)
        {
            return Editions.Web().GetDispatchMode(LoginTicket.Current.DbName);
        }
    }
}
