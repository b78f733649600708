/*
 * CustomService role number. The getter throws what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class E_DefaultRole
    {
        public static int CustomService { get { throw Lacking.Of("E_DefaultRole.CustomService"); } }
    }
}
