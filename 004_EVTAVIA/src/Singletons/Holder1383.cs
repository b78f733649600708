using EVTAVIA.Controllers;

namespace Singletons
{
    public static class Holder1383
    {
        public static void Call(WebResResult result, int code) => result.code = code;
    }
}
