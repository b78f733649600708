namespace EVTAVIA.Controllers
{
    public static class ViewBaseUser
    {
        /// <summary>The signed-in user's account-set database, which the customer pages pass as their token.</summary>
        public static string UserToken
        {
            get { return LoginTicket.Current.DbName; }
        }
    }
}
