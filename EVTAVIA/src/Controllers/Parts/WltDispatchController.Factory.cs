/*
 * Gives every WltDispatchController one shared PhoneInterfaceCatalog instance.
 */
namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController
    {
        private static readonly PhoneInterfaceCatalog _factory = new PhoneInterfaceCatalog();
    }
}
