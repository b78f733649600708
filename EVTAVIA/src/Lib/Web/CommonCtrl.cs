namespace EVTAVIA.Controllers
{
    /// <summary>The web app's connections (DBUtility has a class of this name of its own).</summary>
    public static class CommonCtrl
    {
        /// <summary>The signed-in user's account-set connection string.</summary>
        public static string GetConnectingString()
        {
            return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName);
        }
    }
}
