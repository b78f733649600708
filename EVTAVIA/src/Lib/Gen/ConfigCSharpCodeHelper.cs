/*
 * Two settings, an int and a string. Both getters throw what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class ConfigCSharpCodeHelper
    {
        public static int SolutionClass { get { throw Lacking.Of("ConfigCSharpCodeHelper.SolutionClass"); } }

        public static string ProgramClass { get { throw Lacking.Of("ConfigCSharpCodeHelper.ProgramClass"); } }
    }
}
