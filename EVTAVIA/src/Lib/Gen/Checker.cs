/*
 * Reads a named value from the current request's query string, form, cookies or server variables,
 * and gives an empty string if it is absent.
 */
using System.Web;

namespace EVTAVIA.Controllers
{
    public static class Checker
    {
        /// <summary>A request value ("" when absent).</summary>
        public static string Request(string name)
        {
            return HttpContext.Current.Request[name] ?? "";
        }
    }
}
