using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class LoginType
    {
        /// <summary>The signed-in user's location (account set).</summary>
        public static string Location(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        /// <summary>A system code by number: the code table is not in this repository.</summary>
        public static string SstemCode(int id)
        {
            throw Lacking.Of("LoginType.SstemCode(" + id + ")");
        }
    }
}
