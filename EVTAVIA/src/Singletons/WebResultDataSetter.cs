/*
 * Puts the given object into a WebResResult's data, replacing any earlier value.
 */
using EVTAVIA.Controllers;

namespace Singletons
{
    public static class WebResultDataSetter
    {
        public static void Call(WebResResult result, object data) => result.data = data;
    }
}
