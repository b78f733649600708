using DBUtility.PhoneInterface;

namespace EVTAVIA.Controllers
{
    /// <summary>The phone edition class named by a request's catalog (edition name).</summary>
    public class PhoneInterfaceCatalog
    {
        public BasePhoneInterface GetPhoneInterface(string catalog)
        {
            return PhoneInterFactory.CreatePhoneInterface(catalog);
        }
    }
}
