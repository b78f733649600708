using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public class LibLog
    {
        public static readonly LibLog Singleton = new LibLog();

        /// <summary>The connection log's context for a page: the signed-in user's account set.</summary>
        public string GetConnetLog(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }
    }
}
