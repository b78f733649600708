using EVTAVIA.Controllers;

namespace Tool
{
    /// <summary>The signed-in user as the phone-interface requests of the console name it: edition (PublicKey), account set (Context), user (AccessToken).</summary>
    public static class BaseControllerInterface
    {
        public static string PublicKey
        {
            get { return LoginTicket.Current.EditionName; }
        }

        public static string Context
        {
            get { return LoginTicket.Current.DbName; }
        }

        public static string AccessToken
        {
            get { return LoginTicket.Current.UserId; }
        }

        public static string ConnectString
        {
            get { return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName); }
        }
    }
}
