/*
 * Two object-typed values. Both getters throw what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class M
    {
        public static object WLT_38 { get { throw Lacking.Of("M.WLT_38"); } }

        public static object System_719 { get { throw Lacking.Of("M.System_719"); } }
    }
}
