namespace EVTAVIA.Controllers
{
    public static class CurrentAccount
    {
        /// <summary>The signed-in user's account-set database.</summary>
        public static string DBName
        {
            get { return LoginTicket.Current.DbName; }
        }
    }
}
