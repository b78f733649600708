/*
 * Reading USERTABLENAME throws the exception Lacking.Of gives for its name.
 */
using EVTAVIA.Controllers;
namespace WLT
{
    public static class Sys
    {
        public static object USERTABLENAME { get { throw Lacking.Of("Sys.USERTABLENAME"); } }
    }
}
