/*
 * Other is typed object, and its getter throws what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class PrintSet
    {
        public static object Other { get { throw Lacking.Of("PrintSet.Other"); } }
    }
}
