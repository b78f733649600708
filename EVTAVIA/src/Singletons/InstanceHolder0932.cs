using EVTAVIA.Controllers;

namespace Singletons
{
    public static class InstanceHolder0932
    {
        public static WebResResult Invoke(int code, object data) => new WebResResult(data) { code = code };
    }
}
