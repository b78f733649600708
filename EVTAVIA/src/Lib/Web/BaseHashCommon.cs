using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public class BaseHashCommon
    {
        /// <summary>The token a phone-interface request carries: the signed-in user's id.</summary>
        public string getToken(Controller controller)
        {
            return LoginTicket.Read(controller.Request).UserId;
        }
    }
}
