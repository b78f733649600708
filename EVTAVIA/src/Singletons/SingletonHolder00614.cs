using EVTAVIA.Controllers;

namespace Singletons
{
    public static class SingletonHolder00614
    {
        public static void Call(WebResResult result, object data) => result.data = data;
    }
}
