using EVTAVIA.Controllers;

namespace Singletons
{
    public static class SingletonHolder1396
    {
        public static WebResResult Invoke() => new WebResResult();
    }
}
