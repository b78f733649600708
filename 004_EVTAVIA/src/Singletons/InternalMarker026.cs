using EVTAVIA.Controllers;

namespace Singletons
{
    public static class InternalMarker026
    {
        public static WebResResult Invoke(int code, string error, string message) => new WebResResult(code, error, message);
    }
}
