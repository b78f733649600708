using EVTAVIA.Controllers;

namespace Singletons
{
    public static class StaticSelfHolder112
    {
        public static void Call(WebResResult result, string message) => result.msg = message;
    }
}
