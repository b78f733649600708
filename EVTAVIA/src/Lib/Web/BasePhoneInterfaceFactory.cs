using System.Web.Mvc;
using DBUtility.PhoneInterface;

namespace EVTAVIA.Controllers
{
    public class BasePhoneInterfaceFactory
    {
        /// <summary>The phone edition class of the signed-in user.</summary>
        public BasePhoneInterface getInstance(Controller controller)
        {
            return PhoneInterFactory.CreatePhoneInterface(LoginTicket.Read(controller.Request).EditionName);
        }
    }
}
