namespace EVTAVIA.Controllers
{
    public static class sysConfigDB
    {
        /// <summary>The signed-in user's company database.</summary>
        public static string GetCompanyDB()
        {
            return LoginTicket.Current.DbName;
        }
    }
}
