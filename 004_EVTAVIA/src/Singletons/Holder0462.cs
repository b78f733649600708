using EVTAVIA.Controllers;

namespace Singletons
{
    public static class Holder0462
    {
        public static WebResResult Invoke(int code, string error) => new WebResResult(code, error);
    }
}
