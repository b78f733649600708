using Model;

namespace Holders
{
    public static class SelfInstanceHolder067
    {
        public static Belrator_XGPushModel Create() => new Belrator_XGPushModel();
    }
}
