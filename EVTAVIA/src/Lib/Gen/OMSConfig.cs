/*
 * PRIVATE_KEY is typed object, and its getter throws.
 */
namespace EVTAVIA.Controllers
{
    public static class OMSConfig
    {
        public static object PRIVATE_KEY { get { throw Lacking.Of("OMSConfig.PRIVATE_KEY"); } }
    }
}
