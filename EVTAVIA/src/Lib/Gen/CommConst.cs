/*
 * Four string properties named like filter clauses. Each getter throws what Lacking.Of returns for
 * its qualified name, so reading any of them fails at run time.
 */
namespace EVTAVIA.Controllers
{
    public static class CommConst
    {
        public static string where_newunion { get { throw Lacking.Of("CommConst.where_newunion"); } }

        public static string whereSyspublisher0 { get { throw Lacking.Of("CommConst.whereSyspublisher0"); } }

        public static string where110os { get { throw Lacking.Of("CommConst.where110os"); } }

        public static string where30os { get { throw Lacking.Of("CommConst.where30os"); } }
    }
}
