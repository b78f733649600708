/*
 * Makes a WebResResult holding the data, then sets its code to the given value.
 */
using EVTAVIA.Controllers;

namespace Singletons
{
    public static class WebResultFactory
    {
        public static WebResResult Invoke(int code, object data) => new WebResResult(data) { code = code };
    }
}
