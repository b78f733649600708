using EVTAVIA.Controllers;

namespace SysPublics
{
    public static class pub
    {
        /// <summary>The signed-in user's account-set code.</summary>
        public static string CompanyID
        {
            get { return LoginTicket.Current.ZtCode; }
        }
    }
}
