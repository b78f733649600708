/*
 * Reading Get throws the exception that Lacking.Of builds for its name.
 */
namespace EVTAVIA.Controllers
{
    public static class CodeMasterManage
    {
        public static object Get { get { throw Lacking.Of("CodeMasterManage.Get"); } }
    }
}
