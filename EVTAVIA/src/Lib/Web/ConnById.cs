using EVTAVIA.Controllers;

namespace EVTAVIA.Controllers
{
    /// <summary>Connections of the data-board pages: the signed-in user's account-set database.</summary>
    public static class ConnById
    {
        public static string ConnStrVicdescription
        {
            get { return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName); }
        }
    }
}
