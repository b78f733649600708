using Model;

namespace Holders
{
    public static class SingletonHolder1114
    {
        public static void SetTitle(Belrator_XGPushModel m, string value) => m.Title = value;

        public static void Set(Belrator_XGPushModel m, string value) => m.Title = value;
    }
}
